// Does the engine's part for the game's scripts: builds the scene, plays the Android side once and runs three frames.
using UnityEngine;

var privacy = new GameObject("PrivacyPolicy");
privacy.AddComponent<PrivacyPolicy>();
var arrows = new GameObject("SideArrows");
var arrowsRenderer = arrows.AddComponent<Renderer>();
arrows.AddComponent<ChangeOffsetSideArrows>();
var disc = new GameObject("CheckPoint");
var discRenderer = disc.AddComponent<Renderer>();
disc.AddComponent<ChangeOffsetsCheckPoints>();
var marker = new GameObject("Marker");
marker.transform.position = new Vector3(0, 1, 5);
marker.AddComponent<DrawGizmos>();
// The Player tag lets the stub's FindGameObjectWithTag return this car; that lookup gives the
// first match in creation order.
var car = new GameObject("Car") { tag = "Player" };
var body = car.AddComponent<Rigidbody>();
var wheel = new GameObject("Wheel");
// Parenting puts the wheel below the car, so GetComponentsInChildren on the car includes the
// wheel's collider.
wheel.transform.parent = car.transform;
var dust = new GameObject("Dust");
var particles = dust.AddComponent<ParticleSystem>();
// AddComponent runs HitGround's Awake at once, before wheelCol and dustFx are assigned below, so
// only Start and later calls see them.
var hitGround = car.AddComponent<HitGround>();
hitGround.wheelCol = new[] { wheel.AddComponent<WheelCollider>() };
// The stub's GetGroundHit returns this flag, so the wheel counts as touching ground in every
// frame.
hitGround.wheelCol[0].isGrounded = true;
hitGround.dustFx = new[] { dust };

privacy.SendMessage("DiYiCiYinSi");
var tool = AndroidTool.single;
tool.CallAdEvent(AndroidToolEnum.None, () => Debug.Log("Rewarded video watched"));
// Stands in for the Android side reporting a finished ad; the string is passed as the method's
// single parameter.
tool.gameObject.SendMessage("AdSuccessCallBack", "0");
tool.Ad2Func();
tool.KeFu();
tool.MoreGame();
tool.Hide();
tool.QuitGame();

GameObject[] scene = { privacy, arrows, disc, marker, car };
// Start goes out once to every object before the first frame, as the engine would do.
foreach (var o in scene) o.SendMessage("Start");
for (int frame = 1; frame <= 3; frame++)
{
    Time.time = frame;
    // Speed along z is 3, 6 and 9 in frames 1 to 3, so the velocity's magnitude rises by 3 each
    // frame.
    body.velocity = new Vector3(0, 0, 3 * frame);
    foreach (var method in new[] { "FixedUpdate", "Update", "OnDrawGizmos" })
        foreach (var o in scene) o.SendMessage(method);
    Debug.Log($"time {Time.time}: arrows {arrowsRenderer.material.mainTextureOffset}, disc {discRenderer.material.mainTextureOffset}, speed {hitGround.playerSpeed}, dust {(particles.isPlaying ? "on" : "off")}");
}

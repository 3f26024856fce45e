/*
 * Tests the game scripts on the stub engine by reading what they print. Output swaps Console's
 * writer, so text from Debug.Log, stub Android calls and Gizmos.DrawSphere can be searched
 * afterwards. Each test then calls Start, Update, FixedUpdate, OnDrawGizmos or other methods by
 * hand with SendMessage, standing in for the engine's loop. PlayerPrefs and the stub's list of
 * every GameObject are static, so their state carries from one test into the next within a run.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class ScriptsTests
{
    /// <summary>
    /// Console is never set back, so later output goes to the last writer made; only text written
    /// while action runs lands in the returned string.
    /// </summary>
    static string Output(Action action)
    {
        var writer = new StringWriter();
        Console.SetOut(writer);
        action();
        return writer.ToString();
    }

    [Fact]
    public void RewardedVideoRunsItsCallbackUntilRemoved()
    {
        var tool = AndroidTool.single;
        int runs = 0;
        AndroidTool.AdCallBack done = () => runs++;
        // Asserting on the captured text checks that requesting a video reaches the activity as a
        // GameVideo1 call with argument 0.
        Assert.Contains("GameVideo1(0)", Output(() => tool.CallAdEvent(AndroidToolEnum.None, done)));
        tool.gameObject.SendMessage("AdSuccessCallBack", "0");
        Assert.Equal(1, runs);
        tool.RemoveEvent(AndroidToolEnum.None, done);
        // The stub invokes with DoNotWrapExceptions, so the script's own Exception surfaces here
        // rather than a TargetInvocationException, and its message text can be compared as is.
        var error = Assert.Throws<Exception>(() => tool.gameObject.SendMessage("AdSuccessCallBack", "0"));
        Assert.Equal("此委托没有数据None", error.Message);
    }

    [Fact]
    public void ButtonsCallTheirActivityMethods()
    {
        var tool = AndroidTool.single;
        var output = Output(() => { tool.Ad2Func(); tool.KeFu(); tool.MoreGame(); tool.Hide(); tool.QuitGame(); });
        foreach (var call in new[] { "ChaPing()", "KeFu()", "MoreGame()", "Hide()", "QuitGame()" })
            Assert.Contains(call, output);
    }

    [Fact]
    public void CallAndroidPassesMethodAndArguments()
    {
        Assert.Contains("Share(level, 3)", Output(() => CallAndroidUtil.GetInstance.CallAndroid("Share", "level", 3)));
    }

    [Fact]
    public void PrivacyPolicyAsksUntilAgreed()
    {
        // The first component asks at once, seen through the activity call it prints; the second
        // fresh component, whose Awake runs inside AddComponent, must print nothing once
        // DiYiCiYinSi has run.
        var first = Output(() => new GameObject("Privacy").AddComponent<PrivacyPolicy>().gameObject.SendMessage("DiYiCiYinSi"));
        Assert.Contains("DiYiCiYinSi()", first);
        Assert.Empty(Output(() => new GameObject("Privacy").AddComponent<PrivacyPolicy>()));
    }

    [Fact]
    public void ArrowsAndDiscScrollTheirTextures()
    {
        var arrows = new GameObject("Arrows");
        var arrowsRenderer = arrows.AddComponent<Renderer>();
        arrows.AddComponent<ChangeOffsetSideArrows>();
        var disc = new GameObject("Disc");
        var discRenderer = disc.AddComponent<Renderer>();
        disc.AddComponent<ChangeOffsetsCheckPoints>();
        // Both scripts read the same clock, so with Time.time fixed at 2 one Update yields -4 for
        // the arrows and -0.6 for the disc.
        Time.time = 2;
        foreach (var scrolling in new[] { arrows, disc })
        {
            scrolling.SendMessage("Start");
            scrolling.SendMessage("Update");
        }
        Assert.Equal(new Vector2(-4, 0), arrowsRenderer.material.mainTextureOffset);
        Assert.Equal(new Vector2(-0.6f, 0), discRenderer.material.mainTextureOffset);
    }

    [Fact]
    public void GizmoIsRedSphereAtPosition()
    {
        var marker = new GameObject("Marker");
        marker.transform.position = new Vector3(1, 2, 3);
        marker.AddComponent<DrawGizmos>();
        Assert.Contains("DrawSphere (1, 2, 3) 1 RGBA(1, 0, 0, 1)",
            Output(() => marker.SendMessage("OnDrawGizmos")));
    }

    [Fact]
    public void DustPlaysOnlyWhenGroundedAndFast()
    {
        var car = new GameObject("Car") { tag = "Player" };
        var body = car.AddComponent<Rigidbody>();
        var wheel = new GameObject("Wheel");
        // Parenting the wheel under the car puts its collider among the car's children for
        // GetComponentsInChildren.
        wheel.transform.parent = car.transform;
        var collider = wheel.AddComponent<WheelCollider>();
        var dust = new GameObject("Dust");
        var particles = dust.AddComponent<ParticleSystem>();
        var hitGround = car.AddComponent<HitGround>();
        hitGround.wheelCol = new[] { collider };
        hitGround.dustFx = new[] { dust };
        car.SendMessage("Start");
        // Each frame sets grounding and forward speed, runs FixedUpdate then Update, and reports
        // whether dust is playing; the sequence grounded at 6, airborne at 6, then grounded at 4
        // shows it starting and then staying off when either condition fails.
        bool Frame(bool grounded, float speed)
        {
            collider.isGrounded = grounded;
            body.velocity = new Vector3(0, 0, speed);
            car.SendMessage("FixedUpdate");
            car.SendMessage("Update");
            return particles.isPlaying;
        }
        Assert.True(Frame(true, 6));
        Assert.False(Frame(false, 6));
        Assert.False(Frame(true, 4));
    }
}

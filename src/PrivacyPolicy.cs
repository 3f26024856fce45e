using UnityEngine;
using UnityEngine.UI;

public class PrivacyPolicy : MonoBehaviour
{
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);

        // An unset key reads as 0, so the Android prompt runs at every launch until agreement
        // stores 2.
        if (PlayerPrefs.GetInt("DiYiCiYinSi") < 2)
        {
            CallAndroidUtil.GetInstance.CallAndroid("DiYiCiYinSi");
        }
    }

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void DiYiCiYinSi()
    {
        //点击了同意按钮
        PlayerPrefs.SetInt("DiYiCiYinSi", 2);
    }

}

using UnityEngine;

//only work on Android 
public class CallAndroidUtil
{
    private static CallAndroidUtil getInstance;
    public static CallAndroidUtil GetInstance
    {
        get
        {
            if (getInstance == null)
            {
                getInstance = new CallAndroidUtil();
            }
            return getInstance;
        }
        set
        {
            getInstance = value;
        }
    }

    public void CallAndroid(string str, params object[] args)
    {
        using (AndroidJavaClass jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
        {
            using (AndroidJavaObject jobj = jcls.GetStatic<AndroidJavaObject>("currentActivity"))
            {
                jobj.Call(str, args);
            }
        }
    }
}

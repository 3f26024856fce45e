/*
 * Calls a named method on the current Android activity, looking the activity up again on every
 * call and disposing both Java references afterwards.
 */
using UnityEngine;

//only work on Android 
public class CallAndroidUtil
{
    private static CallAndroidUtil instance;
    public static CallAndroidUtil GetInstance
    {
        get
        {
            if (instance == null)
            {
                instance = new CallAndroidUtil();
            }
            return instance;
        }
        // Setting null makes the next get create a fresh instance.
        set
        {
            instance = value;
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

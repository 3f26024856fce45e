/*
 * Bridges game code to the current Android activity for ads, the support and more-games pages,
 * hiding and quitting, and routes ad successes back to per-type callbacks. The single property
 * lazily builds one persistent GameObject with this component, and its Awake caches the activity.
 * CallAdEvent stores a callback under its type's integer and then VideoAd sends that integer as
 * text; AdSuccessCallBack parses it back and invokes the stored callback.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class AndroidTool : MonoBehaviour
{
    public delegate void AdCallBack();

    private static AndroidTool _single;
    private AndroidJavaClass jc;
    private AndroidJavaObject jo;

    /// <summary>
    /// Keyed by each AndroidToolEnum value's integer; Awake adds every key with null, so indexing
    /// by an enum value never fails on a missing key.
    /// </summary>
    private Dictionary<int, Delegate> actions;

    private static string objName = "AndroidObj";
    private static string gameVideo1 = "GameVideo1";
    private static string interstitial = "ChaPing";

    public static AndroidTool single
    {
        get
        {
            if (_single == null)
            {
                GameObject obj = new GameObject(objName);
                _single = obj.AddComponent<AndroidTool>();
                DontDestroyOnLoad(obj);
            }
            return _single;
        }
    }

    void Awake()
    {
        actions = new Dictionary<int, Delegate>();
        foreach (var i in Enum.GetValues(typeof(AndroidToolEnum)))
        {
            actions.Add((int)i, null);
        }

        jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        jo = jc.GetStatic<AndroidJavaObject>("currentActivity");
    }

    // 调用广告的统一方法
    public void CallAdEvent(AndroidToolEnum type, AdCallBack callBack)
    {
        // Assignment replaces any callback already stored for this type rather than combining with
        // it.
        actions[(int)type] = callBack;

        VideoAd(type);
    }

    // 视频广告
    void VideoAd(AndroidToolEnum type = AndroidToolEnum.None)
    {
        Debug.Log(string.Format("视频广告{0}", type));
        jo.Call(gameVideo1, new object[] { ((int)type).ToString() });
    }

    // 插屏广告
    public void Ad2Func()
    {
        Debug.Log("插屏广告");
        jo.Call(interstitial);
    }

    //跳转客服界面
    public void KeFu()
    {
        Debug.Log("Kefu");
        jo.Call("KeFu");
    }

    //跳转更多游戏
    public void MoreGame()
    {
        Debug.Log("MoreGame");
        jo.Call("MoreGame");
    }

    public void Hide()
    {
        Debug.Log("Hide");
        jo.Call("Hide");
    }

    //退出游戏
    public void QuitGame()
    {
        Debug.Log("QuitGame");
        jo.Call("QuitGame");
    }

    // 成功回调
    void AdSuccessCallBack(string iStr = "0")
    {
        int i = int.Parse(iStr);

        if (actions[i] == null)
        {
            throw new Exception(string.Format("此委托没有数据{0}", (AndroidToolEnum)i));
        }

        ((AdCallBack)actions[i]).Invoke();
    }

    // 移除监听
    public void RemoveEvent(AndroidToolEnum type, AdCallBack callBack)
    {
        // Delegate.Remove yields null when callBack was the only delegate, so a later success for
        // this type throws in AdSuccessCallBack.
        actions[(int)type] = Delegate.Remove(actions[(int)type], callBack);
    }
}

using UnityEngine;
using UnityEngine.Advertisements;

public class AdsManager : MonoBehaviour


{
    public static AdsManager instance;


    public void Awake()
    {
        instance = this;
    }


       
    // Start is called before the first frame update
    public void Start()
    {
        ShowAd("video");
    }

    public void ShowAd(string Id)
    {
        // The ad is shown only when the ads service reports this placement ready; otherwise the call does
        // nothing.
        if (Advertisement.IsReady(Id) == true)
        {
            Advertisement.Show(Id);
        }
    }
}

/*
 * Loading screen that shows a random tip and loads the scene named in Constant.SceneName2Load in
 * the background. Update shows the load progress as a percentage every frame.
 */
using UnityEngine;
using System.Collections;

public class Init4Loading : MonoBehaviour {
    public UILabel txtTip;
    public UILabel txtProgress;
    private AsyncOperation async = null;
    private int progress = 0;

    void Start() {
        if (null != txtTip) {
            txtTip.text = "提示：" + TipInfoModel.GetRandomTip();
        }
        // With an empty or null scene name nothing loads and the progress stays at 0%.
        if (!string.IsNullOrEmpty(Constant.SceneName2Load)) {
            StartCoroutine(loadScene(Constant.SceneName2Load));
        }
    }

    IEnumerator loadScene(string secenName) {
        async = Application.LoadLevelAsync(secenName);
        yield return async;
    }

    void Update() {
        if (null != async) {
            // The progress fraction is truncated to a whole percent, so 0.905 shows as 90.
            progress = (int)(async.progress * 100);
        }
        if (null != txtProgress) {
            txtProgress.text = progress + "%";
        }
    }
}

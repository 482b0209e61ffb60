/*
 * A dialog frame whose only runtime behaviour here is setting its title text.
 */
using UnityEngine;

public class DialogBaseWidget : AbstractWidget {
    #region
    public UISprite background;
    public UILabel labelTitle;
    #endregion

    void Awake() {
        AdaptView();
    }

    public override void Start() {
    
    }

    public void SetTitle(string title) {
        labelTitle.text = title;  
    }
}

/*
 * Highlight effect placed on a tutorial target. SetMessage fills the label, then positions or
 * strips the message box according to MsgPosition. The two handler setters enable the hand's
 * collider and attach an NGUI press or click callback.
 */
using UnityEngine ;

public class HilightWidget : MonoBehaviour
{
    public enum MsgPosition
    {
        NONE = 0,
        TOPLEFT = 1,
        TOPRIGHT = 2,
        LEFT = 3,
        DOWNSMALL = 4,
        TOP = 5,
        DOWN = 6,
        DOWNRIGHT = 7,
    } ;

    public ParticleSystem particles ;
    public GameObject msgBox ;
    public UILabel lableMsg ;
    public UISprite background ;
    public UISprite hand ;
    private float lastTime = 0; 
    private float particleTime = 0f ;

    public void SetMessage(string msg, MsgPosition position)
    {
        lableMsg.text = msg ;

        switch (position)
        {
            case MsgPosition.NONE:
                // Destroyed immediately, so msgBox cannot be used after this case.
                GameObject.DestroyImmediate(msgBox);
            break ;
            case MsgPosition.TOPLEFT:
                msgBox.transform.localPosition = new Vector3(50, 120, 0);
            break ;
            case MsgPosition.TOPRIGHT:
                msgBox.transform.localPosition = new Vector3(-50, 120, 0);
            break ;
            case MsgPosition.LEFT:
                msgBox.transform.localPosition = new Vector3(-300, 0, 0);
            break ;
            case MsgPosition.DOWNSMALL:
                // The label leaves msgBox before msgBox is deactivated, so it stays visible on its
                // own.
                lableMsg.cachedTransform.parent = msgBox.transform.parent ;
                lableMsg.transform.localPosition = new Vector3(0, 80, 0);
                msgBox.SetActive(false) ;
            break ;
            case MsgPosition.TOP:
                msgBox.transform.localPosition = new Vector3(0, 0, 0);
                // Destroying the sprite and particle components leaves their GameObjects in place.
                // particles is set to null so it no longer points at the destroyed component.
                GameObject.Destroy(background) ;
                hand.enabled = false ;
                hand.GetComponent<TweenScale>().enabled = false ;
                hand.GetComponent<TweenRotation>().enabled = false ;
                GameObject.Destroy(particles) ;
                particles = null ;
            break ;
            case MsgPosition.DOWN:
                msgBox.transform.localPosition = new Vector3(0, -120, 0);
            break ;
            case MsgPosition.DOWNRIGHT:
                msgBox.transform.localPosition = new Vector3(-60, -120, 0);
            break ;
        }
    }

    void Start ()
    {
        particleTime = 0f ;
    }

    public void SetPressedHandler(UIEventListener.BoolDelegate hdlr)
    {
        hand.cachedGameObject.GetComponent<BoxCollider>().enabled = true;
        // This assignment replaces any earlier onPress handler on the hand.
        UIEventListener.Get(hand.cachedGameObject).onPress = hdlr;
    }

    public void SetClickedHandler(UIEventListener.VoidDelegate hdlr)
    {
        hand.cachedGameObject.GetComponent<BoxCollider>().enabled = true;
        UIEventListener.Get(hand.cachedGameObject).onClick = hdlr;
    }
}

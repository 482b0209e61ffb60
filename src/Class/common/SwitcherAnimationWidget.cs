/*
 * Moves this object between an "on" and an "off" local position and toggles four GameObject lists
 * to match. On and Off jump to the start position and set enableState. FixedUpdate eases the move
 * with OutCubic over `time` seconds. Once the move ends, itemsOnEnable and itemsOffDisable are set
 * to enableState, and itemsOffEnable and itemsOnDisable to its opposite. Init applies the position
 * and the lists at once, with no animation.
 */
using UnityEngine;

public class SwitcherAnimationWidget : MonoBehaviour
{
    public float time = 0.3f;
    public float delay = 0;
    public Vector3 positionOffSetOn;
    public Vector3 positionOffSetOff;
    public GameObject[] itemsOnEnable;
    public GameObject[] itemsOnDisable;
    public GameObject[] itemsOffEnable;
    public GameObject[] itemsOffDisable;

    /// <summary>
    /// On and Off set this immediately, but the lists only follow it when the move finishes.
    /// </summary>
    bool enableState = false;

    Vector3? position = null;
    private float elapsed = 0;
    Vector3? positionOffSetStart = null;
    Vector3? positionOffSetEnd = null;

    void FixedUpdate()
    {
        // A null start position means no move is running.
        if (positionOffSetStart != null)
        {
            elapsed += Time.deltaTime;
            if (elapsed < time)
            {
                #region Ease
                Vector3 result = new Vector3();
                result.x = positionOffSetStart.Value.x + Easing.OutCubic(elapsed, 0, positionOffSetEnd.Value.x - positionOffSetStart.Value.x, time);
                result.y = positionOffSetStart.Value.y + Easing.OutCubic(elapsed, 0, positionOffSetEnd.Value.y - positionOffSetStart.Value.y, time);
                result.z = positionOffSetStart.Value.z + Easing.OutCubic(elapsed, 0, positionOffSetEnd.Value.z - positionOffSetStart.Value.z, time);
                #endregion
                gameObject.transform.localPosition = result;
            }
            else
            {
                // The object snaps to the exact end position, and the endpoints are cleared so the
                // next FixedUpdate does nothing.
                gameObject.transform.localPosition = positionOffSetEnd.Value;
                elapsed = 0;
                positionOffSetStart = null;
                positionOffSetEnd = null;
                // During the move the lists still show the previous state. After On, for example,
                // itemsOnEnable becomes active and itemsOnDisable inactive.
                foreach (var item in itemsOnEnable)
                {
                    item.SetActive(enableState);
                }
                foreach (var item in itemsOffDisable)
                {
                    item.SetActive(enableState);
                }

                foreach (var item in itemsOffEnable)
                {
                    item.SetActive(!enableState);
                }
                foreach (var item in itemsOnDisable)
                {
                    item.SetActive(!enableState);
                }

            }
        }
    }

    public void On()
    {
        // If the object is already at the on position, the call returns before enableState
        // changes, so the lists are not touched either.
        if (gameObject.transform.localPosition == positionOffSetOn)
        {
            return;
        }

        // The move always starts from the off position, even if the object was mid-way.
        positionOffSetStart = positionOffSetOff;
        positionOffSetEnd = positionOffSetOn;

        gameObject.transform.localPosition = positionOffSetStart.Value;
        enableState = true;
    }

    public void Off()
    {
        // If the object is already at the off position, the call returns before enableState
        // changes, so the lists are not touched either.
        if (gameObject.transform.localPosition == positionOffSetOff)
        {
            return;
        }

        positionOffSetStart = positionOffSetOn;
        positionOffSetEnd = positionOffSetOff;

        gameObject.transform.localPosition = positionOffSetStart.Value;

        enableState = false;

    }

    /// <summary>
    /// Init places the object without animating. It uses the same list rules as the end of a move,
    /// so it can set the starting state before any On or Off call.
    /// </summary>
    public void Init(bool state)
    {
        enableState = state;
        if(state)
        {
            gameObject.transform.localPosition = positionOffSetOn;
        }
        else
        {
            gameObject.transform.localPosition = positionOffSetOff;
        }
        foreach (var item in itemsOnEnable)
        {
            item.SetActive(enableState);
        }
        foreach (var item in itemsOffDisable)
        {
            item.SetActive(enableState);
        }

        foreach (var item in itemsOffEnable)
        {
            item.SetActive(!enableState);
        }
        foreach (var item in itemsOnDisable)
        {
            item.SetActive(!enableState);
        }
    }
}

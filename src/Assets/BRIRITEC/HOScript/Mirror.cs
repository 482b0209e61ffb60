using UnityEngine;

public class Mirror : MonoBehaviour
{
}

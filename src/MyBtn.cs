using UnityEngine;

/// <summary>
/// An on-screen button, shown only when a form needs it.
/// </summary>
public class MyBtn : MonoBehaviour
{
}

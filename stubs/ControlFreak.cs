// Stand-in for the touch-controls asset: the fighter-selection screen only switches its controller off.
using UnityEngine;

public class TouchController : MonoBehaviour
{
}

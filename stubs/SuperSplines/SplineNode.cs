// Stand-in for the SuperSplines library's SplineNode: marks a GameObject whose transform is a point of a Spline.
using UnityEngine;

public partial class SplineNode : MonoBehaviour
{
}

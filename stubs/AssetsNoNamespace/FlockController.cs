// Stand-in for the flocking asset's controller: the flock size holds its value; no birds are simulated.
using UnityEngine;

public class FlockController : MonoBehaviour
{
    public int _childAmount = 250;
}

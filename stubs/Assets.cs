// Plain stand-ins for two outside assets, the AI car controller and the spline mover: components
// that can be enabled and nothing more. No car is driven.
using UnityEngine;

namespace UnityStandardAssets.Vehicles.Car
{
    public class CarAIControl : MonoBehaviour { }
}

namespace SWS
{
    public class splineMove : MonoBehaviour { }
}

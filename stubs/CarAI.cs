// Stand-in for Standard Assets' car AI, not the package itself: only the field the helpers change.
// Driving a car is not rebuilt.
namespace UnityStandardAssets.Vehicles.Car
{
	public class CarAIControl : UnityEngine.MonoBehaviour
	{
		public float m_CautiousSpeedFactor;
	}

	public class CarAIControlEnnemi : UnityEngine.MonoBehaviour
	{
		public float m_CautiousSpeedFactor;
	}
}

using UnityEngine;

namespace Prime31
{
	/// <summary>
	/// Has no members, so as a component it handles no StoreKit events.
	/// </summary>
	public class StoreKitEventListener : MonoBehaviour
	{

    }
}

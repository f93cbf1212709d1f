using UnityEngine;
using Prime31;
/// <summary>
/// Has no members, so attaching it adds no payment behaviour.
/// </summary>
public class MyIOSPay : MonoBehaviour {

}

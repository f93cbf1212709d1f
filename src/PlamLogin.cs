/*
 * Declares PlamLogin as an empty MonoBehaviour with no fields or behaviour.
 */
using UnityEngine;

public class PlamLogin : MonoBehaviour
{
}

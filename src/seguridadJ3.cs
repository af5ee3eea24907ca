using UnityEngine;

/// <summary>
/// controller and controllerG2 look this component up on their own objects; none of its members is
/// called, so it defines no behaviour.
/// </summary>
public class seguridadJ3 : MonoBehaviour {
}

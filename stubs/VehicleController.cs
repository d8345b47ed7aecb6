// Stand-in for the vehicle-physics asset's controller, which my_input targets; the scripts call none of its members.
namespace EVP {
	public class VehicleController : UnityEngine.MonoBehaviour { }
}

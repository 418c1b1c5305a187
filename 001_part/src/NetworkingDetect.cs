using UnityEngine;
[System.Serializable]
public class NetworkingDetect : MonoBehaviour {
/// <summary>
/// Only writes a log line at start and changes no state.
/// </summary>
public override void Start (){
        print("NETWORKING ACTIVE");
			}
			
				public override void Main() {}
}

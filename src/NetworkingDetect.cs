/*
 * Logs a fixed message when this component starts, which marks that it is present.
 */
using UnityEngine;
[System.Serializable]
public class NetworkingDetect : MonoBehaviour {
public virtual void Start (){
        print("NETWORKING ACTIVE");
			}
			
				public virtual void Main() {}
}

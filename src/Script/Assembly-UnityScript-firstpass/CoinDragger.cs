/*
 * On a Fire1 press, casts a ray from the main camera through the mouse and grabs a hit object
 * whose name contains "Coin". The object follows the ray in x and y until release.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;

[Serializable]
public class CoinDragger : MonoBehaviour {
   private Transform @object;
   private Vector3 offSet;
   private Camera Scamera;
   public virtual void Start () {
      Scamera = GameObject.Find("Main Camera").camera;
   }
   public virtual void Update () {
      Ray cameraRay = Scamera.ScreenPointToRay(Input.mousePosition);
      if(Input.GetButtonDown("Fire1")) {
         // A press while something is held is ignored.
         if ((UnityEngine.Object)@object == (UnityEngine.Object)null) {
            RaycastHit rhInfo = default(RaycastHit);
            if (Physics.Raycast(cameraRay, out rhInfo, float.PositiveInfinity) && ((UnityEngine.Object)rhInfo.transform).name.Contains("Coin")) {
               @object = rhInfo.transform;
               // The offset keeps the grab point under the cursor rather than snapping the object
               // to it.
               offSet = @object.position - cameraRay.origin;
            }
         }
      } else if(Input.GetButtonUp("Fire1")) {
         @object = null;
      }
      if ((UnityEngine.Object)@object != (UnityEngine.Object)null)
         @object.position = new Vector3(cameraRay.origin.x + offSet.x, cameraRay.origin.y + offSet.y, @object.position.z);
   }
}

/*
 * Draws a colored cube gizmo at this object's pose in the editor.
 */
using UnityEngine;

public class GizmoObject : MonoBehaviour {

	public Color GColor = Color.white;
	public float GSize = 1F;
   void OnDrawGizmos()
   {
      Matrix4x4 cubeTransform = Matrix4x4.TRS(transform.position, transform.rotation, Vector3.one * GSize);
      Gizmos.matrix = cubeTransform;

      Gizmos.color = GColor;
      // The matrix and the cube size both scale by GSize, so GSize 2 gives a side of 4.
      Gizmos.DrawCube( Vector3.zero, Vector3.one * GSize);
   }
}

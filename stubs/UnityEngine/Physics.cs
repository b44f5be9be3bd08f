// Stand-in for the Unity engine: bodies, colliders, terrain, the camera and the raycast filter.
// No physics runs: the start sets velocities and delivers trigger entries as the physics would.
namespace UnityEngine
{
	public class Rigidbody : Component
	{
		public Vector3 velocity;
		public float mass = 1;
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;
	}

	public class TerrainCollider : Collider
	{
		public TerrainData terrainData;
	}

	public class TerrainData
	{
		public TreeInstance[] treeInstances = new TreeInstance[0];

		public int treeInstanceCount
		{
			get { return treeInstances.Length; }
		}

		public TreeInstance GetTreeInstance(int index)
		{
			return treeInstances[index];
		}
	}

	public struct TreeInstance
	{
		public Vector3 position;
	}

	public class Camera : Component
	{
		public float farClipPlane = 1000;
	}

	public interface ICanvasRaycastFilter
	{
		bool IsRaycastLocationValid(Vector2 sp, Camera eventCamera);
	}
}

namespace UnityEngine.EventSystems
{
	// src/ only imports this namespace; a namespace from another assembly is seen only with a type in it.
	internal class Placeholder
	{
	}
}

using UnityEngine;
using UnityEngine.Serialization;
using Anima2D;

namespace Anima2D
{
	/// <summary>
	/// Asset pairing a sprite with its mesh. Both properties are read-only, so the fields are
	/// filled only through serialization.
	/// </summary>
	public class SpriteMesh : ScriptableObject
	{
		public const int api_version = 4;

		[SerializeField][HideInInspector]
		private int	m_ApiVersion;

		/// <summary>
		/// Keeps sprite references saved under the old field name "sprite" loading into m_Sprite.
		/// </summary>
		[SerializeField][FormerlySerializedAs("sprite")]
		private Sprite m_Sprite;

		[SerializeField] 
		private Mesh m_SharedMesh;

		/// <summary>
		/// 
		/// 	Gets the sprite.
		///  
		/// </summary>  
		/// <value>
		/// 
		/// 	The sprite.
		/// 
		/// </value> 
		public Sprite sprite { get { return m_Sprite; } }
		/// <summary>
		/// 
		/// 	Gets the shared mesh.
		/// 
		/// </summary> 
		/// <value>
		/// 
		/// 	The shared mesh.
		/// 
		/// </value>
		public Mesh  sharedMesh  { get { return m_SharedMesh; } }
	}
}

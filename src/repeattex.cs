/*
 * Scrolls the renderer's main texture vertically, offsetting it each frame by elapsed time times
 * scrollSpeed.
 */
using UnityEngine;

public class repeattex : MonoBehaviour
{
		public float scrollSpeed;
		public float offset;
		public Renderer rend;

		void Start ()
		{
				rend = GetComponent<Renderer> ();
		}

		void Update ()
		{
				offset = Time.time * scrollSpeed;
				rend.material.SetTextureOffset ("_MainTex", 
				                                new Vector2 (0, offset));
		}

}

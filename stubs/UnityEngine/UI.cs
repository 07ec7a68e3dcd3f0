// Engine stand-in (not Unity): the UI pieces the scripts use. A Graphic builds its mesh on request,
// one quad passed through each active mesh effect on its object; nothing is drawn.
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.Events
{
	public delegate void UnityAction();

	public class UnityEvent
	{
		readonly List<UnityAction> listeners = new List<UnityAction>();

		public void AddListener(UnityAction call) => listeners.Add(call);

		public void Invoke() => listeners.ToList().ForEach(call => call());
	}
}

namespace UnityEngine.UI
{
	public class Graphic : MonoBehaviour
	{
		public Color color = Color.white;

		// The quad as a triangle stream: bottom-left, top-left, top-right, top-right, bottom-right, bottom-left.
		public List<UIVertex> BuildMesh()
		{
			var corners = new[] { (0, 0), (0, 1), (1, 1), (1, 1), (1, 0), (0, 0) };
			var vh = new VertexHelper();
			vh.AddUIVertexTriangleStream(corners.Select(c => new UIVertex { position = new Vector3(c.Item1, c.Item2, 0), color = color }).ToList());
			foreach (var effect in gameObject.components.OfType<BaseMeshEffect>().Where(e => e.IsActive()).ToArray())
				effect.ModifyMesh(vh);
			var stream = new List<UIVertex>();
			vh.GetUIVertexStream(stream);
			return stream;
		}
	}

	public class Text : Graphic
	{
		public string text = "";
	}

	public class Image : Graphic
	{
		public Sprite sprite;
	}

	public class Button : MonoBehaviour
	{
		public UnityEvent onClick = new UnityEvent();
	}

	public struct UIVertex
	{
		public Vector3 position;
		public Color color;
	}

	public class VertexHelper
	{
		readonly List<UIVertex> vertices = new List<UIVertex>();

		public void GetUIVertexStream(List<UIVertex> stream)
		{
			stream.Clear();
			stream.AddRange(vertices);
		}

		public void Clear() => vertices.Clear();

		public void AddUIVertexTriangleStream(List<UIVertex> stream) => vertices.AddRange(stream);
	}

	public abstract class BaseMeshEffect : MonoBehaviour
	{
		public bool IsActive() => enabled && !destroyed && gameObject.activeInHierarchy;

		public abstract void ModifyMesh(VertexHelper vh);
	}

	// Puts a copy of each vertex, moved by effectDistance and coloured effectColor, before the originals.
	public class Shadow : BaseMeshEffect
	{
		public Color effectColor = new Color(0f, 0f, 0f, 0.5f);
		public Vector2 effectDistance = new Vector2(1f, -1f);

		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive())
				return;
			var stream = new List<UIVertex>();
			vh.GetUIVertexStream(stream);
			var shadow = stream.Select(v => new UIVertex { position = v.position + new Vector3(effectDistance.x, effectDistance.y, 0), color = effectColor });
			var all = shadow.Concat(stream).ToList();
			vh.Clear();
			vh.AddUIVertexTriangleStream(all);
		}
	}
}

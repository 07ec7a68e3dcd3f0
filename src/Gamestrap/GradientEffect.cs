/*
 * Tints a UI graphic with a vertical gradient. ModifyMesh pulls the vertices out as a triangle
 * list, has ModifyVertices recolor them, then rebuilds the mesh from the edited list.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

namespace Gamestrap
{
	[AddComponentMenu("UI/Gamestrap UI/Gradient")]
	public class GradientEffect : BaseMeshEffect
	{
		public Color top = Color.white;
		public Color bottom = Color.white;

		public override void ModifyMesh(VertexHelper vh)
		{
			if (!IsActive())
			{
				return;
			}

			var vertexList = new List<UIVertex>();
			vh.GetUIVertexStream(vertexList);

			ModifyVertices(vertexList);

			vh.Clear();
			vh.AddUIVertexTriangleStream(vertexList);
		}

		public void ModifyVertices(List<UIVertex> vertexList)
		{
			if (!IsActive() || vertexList.Count < 4)
			{
				return;
			}

			// Six vertices form one quad of two triangles, and here the colors are replaced
			// outright rather than multiplied.
			if (vertexList.Count == 6)
			{
				SetVertexColor(vertexList, 0, bottom);
				SetVertexColor(vertexList, 1, top);
				SetVertexColor(vertexList, 2, top);
				SetVertexColor(vertexList, 3, top);
				SetVertexColor(vertexList, 4, bottom);
				SetVertexColor(vertexList, 5, bottom);
			}
			else
			{
				// Other meshes take the first vertex as the top and the last as the bottom; with y
				// 0 and 100, a vertex at y 25 is multiplied by the color a quarter of the way
				// toward top.
				float bottomY = vertexList[vertexList.Count - 1].position.y;
				float topY = vertexList[0].position.y;
				float uiElementHeight = topY - bottomY;

				for (int i = 0; i < vertexList.Count; ++i)
				{
					var vertex = vertexList[i];
					vertex.color *= Color.Lerp(bottom, top, (vertex.position.y - bottomY) / uiElementHeight);
					vertexList[i] = vertex;
				}
			}
		}

		private void SetVertexColor(List<UIVertex> vertexList, int index, Color color)
		{
			var vertex = vertexList[index];
			vertex.color = color;
			vertexList[index] = vertex;
		}
	}
}

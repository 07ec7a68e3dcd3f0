/*
 * Exposes Unity's built-in UI Shadow effect under the Gamestrap component menu.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Gamestrap
{
	[AddComponentMenu("UI/Gamestrap UI/Shadow")]
	public class ShadowEffect : Shadow {}
}

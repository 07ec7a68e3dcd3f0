/*
 * Loads the menu and then the first level, steps them with Do commands such as waits and key
 * presses, and checks what the effect scripts leave on the objects. On the menu it checks button
 * scales, a fish moving along its way, an animation speed and the colours of the title's mesh. In
 * the level it checks a bubble that comes and goes, seaweed, a moving fish and a shark that
 * colours itself and ends the game on the player.
 */
using System.Linq;
using Gamestrap;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The effect scripts, as the menu and a level use them.
public class EffectTests : Play
{
	[Fact]
	public void MenuEffectsScaleShakeFollowTheirPathAndColourTheTitle()
	{
		Load("Menu");
		var play = Any("PlayButton").transform;
		var language = Any("LanguageButton").transform;
		Do("wait 0.42");
		Assert.True(language.localScale.x < 0.2f);
		Assert.True(play.localScale.x > 1.02f);
		// The waits add up to 1.27 seconds from load, and by then the language button has settled
		// at scale 1 to two decimals.
		Do("wait 0.85");
		Assert.Equal(1, language.localScale.x, 2);
		Assert.True(play.localScale.x < 1.05f);
		var fish = Any("Fish").transform;
		var start = fish.position;
		Do("wait 1");
		Assert.NotEqual(start.x, fish.position.x);
		Assert.True(fish.eulerAngles.y > 0);
		Assert.Equal(0.5f, Find<Animation>("Fish")["Swim"].speed);
		var colours = Find<Text>("L_Title").BuildMesh().Select(v => v.color).ToArray();
		var gradient = Find<GradientEffect>("L_Title");
		Assert.Equal(12, colours.Length);
		Assert.All(colours.Take(6), c => Assert.Equal(new Color(0, 0, 0, 0.5f), c));
		// These six follow BuildMesh's corner order (bottom-left, top-left, top-right, top-right,
		// bottom-right, bottom-left), so each corner at y 1 takes top.
		Assert.Equal(new[] { gradient.bottom, gradient.top, gradient.top, gradient.top, gradient.bottom, gradient.bottom }, colours.Skip(6));
		// Two quads, one above the other: the top edge takes top and the bottom edge bottom.
		var quads = new[] { 10f, 20f, 20f, 20f, 10f, 10f, 0f, 10f, 10f, 10f, 0f, 0f }
			.Select(y => new UIVertex { position = new Vector3(0, y, 0), color = Color.white }).ToList();
		// Index 1 lies at y 20, the highest of either quad, and index 11 lies at y 0, the lowest,
		// so one call is checked across both quads.
		gradient.ModifyVertices(quads);
		Assert.Equal(gradient.top, quads[1].color);
		Assert.Equal(gradient.bottom, quads[11].color);
	}

	[Fact]
	public void LevelEffectsBubbleBobFollowPathsColourAndAttack()
	{
		var gm = StartLevel("Level1");
		Do("key LeftArrow", "wait 0.1");
		Assert.NotNull(GameObject.Find("MoveBubble(Clone)"));
		// After 0.6 seconds in all, the bubble made by the key press has gone again.
		Do("wait 0.5");
		Assert.Null(GameObject.Find("MoveBubble(Clone)"));
		var weed = Any("Seaweed").transform;
		Assert.True(weed.localPosition.y < 0.5f);
		var fish = Any("PathFish").transform;
		var start = fish.position;
		Do("wait 3");
		Assert.NotEqual(start.z, fish.position.z);
		var shark = Any("Shark(Clone)");
		shark.transform.position = new Vector3(0, 0.2f, 60);
		shark.GetComponent<EnemyController>().Spawn();
		Do("show SharkColor");
		Assert.Contains("material=_CarColor=(1, 0, 0)", Log);
		Do("wait 0.1");
		Assert.True(shark.GetComponent<Animation>().isPlaying);
		// Putting the shark on the player's position is enough to end the game after the next
		// step.
		shark.transform.position = gm.Player.transform.position;
		Do("wait 0.1");
		Assert.True(gm.isGameOver);
		Assert.True(shark.GetComponent<Animation>().isPlaying);
	}
}

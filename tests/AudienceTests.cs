/*
 * Tests spawning, reclaiming, movement and blinking through the Program harness, whose constructor
 * builds a fresh scene for each test; Frame sets the clock and runs one Update pass.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class AudienceTests : Program {
	List<Transform> atA => audience.spawnPointA.children;

	[Fact]
	public void FigureStandsAtAThenMoves(){
		Frame(1);
		audience.SpawnAudience();
		Transform figure = Assert.Single(atA);
		Assert.Equal(new Vector3(), figure.localPosition);
		Assert.Contains(figure.gameObject.GetComponent<SpriteRenderer>().sprite, audience.audienceSprites);
		Assert.True(audience.spawnPointB.children.Count < 2);
		Frame(4);
		// Expects x = 2 × (4 − 1) = 6: speed 2, counted from the spawn time of 1 s.
		Assert.Equal(new Vector3(6, 0, 0), figure.localPosition);
	}

	[Fact]
	public void ReclaimedFigureIsSpawnedAgain(){
		audience.SpawnAudience();
		GameObject figure = atA[0].gameObject;
		// A non-figure argument must be ignored without error.
		audience.ReclaimAudience("not a figure");
		audience.ReclaimAudience(figure);
		Assert.False(figure.activeSelf);
		audience.SpawnAudience();
		Assert.Same(figure.transform, Assert.Single(atA));
		Assert.True(figure.activeSelf);
	}

	[Fact]
	public void SpawnNeedsSprites(){
		audience.audienceSprites = null;
		audience.SpawnAudience();
		Assert.Empty(atA);
	}

	[Fact]
	public void SpriteBlinks(){
		Frame(0.7f);
		Assert.False(sprite.enabled);
		Frame(1.2f);
		Assert.True(sprite.enabled);
	}
}

// The engine's part: builds the scene, then runs frames.
using UnityEngine;

// The constructor builds the scene and broadcasts Start; each Frame call sets the clock and
// broadcasts Update to the scene and every object parented under it.
Program game = new Program();
Transform a = game.audience.spawnPointA;
// Counts only the children whose GameObject is active, so figures that stay parented under a point
// but are deactivated are left out.
int Active(Transform point) => point.children.FindAll(figure => figure.gameObject.activeSelf).Count;

for(int frame = 0; frame < 10; frame++){
	game.Frame(frame * 0.3f);
	// Spawns on frames 0, 3, 6 and 9, that is at 0.0, 0.9, 1.8 and 2.7 s.
	if(frame % 3 == 0) game.audience.SpawnAudience();
	// At 1.2 s this reclaims the first child of A, so A must already hold a figure or the index
	// throws.
	if(frame == 4) game.audience.ReclaimAudience(a.children[0].gameObject);
	System.Console.WriteLine($"{frame * 0.3f:0.0}s A:{Active(a)} B:{Active(game.audience.spawnPointB)} x={a.children[^1].localPosition.X:0.0} shown={game.sprite.enabled}");
}

public partial class Program {
	GameObject scene = new GameObject();
	public AudienceController audience;
	public UI2DSprite sprite;

	public Program(){
		audience = scene.AddComponent<AudienceController>();
		audience.spawnPointA = new GameObject().transform;
		audience.spawnPointB = new GameObject().transform;
		// Both points sit under the scene, so broadcasts reach figures placed under them; the
		// template is never parented and gets no Update.
		audience.spawnPointA.parent = audience.spawnPointB.parent = scene.transform;
		GameObject figure = audience.audienceTemplate = new GameObject();
		figure.AddComponent<SpriteRenderer>();
		// With speed 2 a figure's x is twice the seconds since its move clock was last reset, e.g.
		// 0.9 s gives 1.8.
		figure.AddComponent<ConstantMove>().speed = 2;
		audience.audienceSprites = new[]{ new Sprite(), new Sprite() };
		sprite = scene.AddComponent<UI2DSprite>();
		scene.AddComponent<BlinkSprite>().blinkInterval = 0.5f;
		scene.BroadcastMessage("Start");
	}

	public void Frame(float time){
		Time.timeSinceLevelLoad = time;
		scene.BroadcastMessage("Update");
	}
}

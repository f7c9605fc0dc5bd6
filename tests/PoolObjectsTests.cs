/*
 * Checks that a PoolObjects pool creates a new instance while the earlier one is still busy. Once
 * the earlier instance's particle system has finished its one-second run, the pool hands it out
 * again, moved to the new position.
 */
using UnityEngine;
using Xunit;

public class PoolObjectsTests
{
	[Fact]
	public void InstancesAreReusedOnceTheirParticlesEnd()
	{
		Game.Empty();
		GameObject effect = PlayerLoop.Prefab("FXEMP");
		// A one-second particle duration sets when the played instance is free again.
		effect.AddComponent<ParticleSystem>().duration = 1;
		PoolObjects pool = new GameObject("_PoolFXEMP").AddComponent<PoolObjects>();
		pool.prefab = effect;

		GameObject first = pool.MakeGameObject(new Vector3(20, 20, 8.5f), Quaternion.identity);
		first.particleSystem.Play();
		GameObject second = pool.MakeGameObject(new Vector3(-20, 20, 8.5f), Quaternion.identity);
		Assert.NotSame(first, second);
		Assert.Equal(-20, second.transform.position.x);

		PlayerLoop.Wait(1.1f);
		// 1.1 seconds after Play the first instance's particles have ended, so the pool moves it
		// and returns it.
		Assert.Same(first, pool.MakeGameObject(new Vector3(1, 2, 3), Quaternion.identity));
		Assert.Equal(new Vector3(1, 2, 3), first.transform.position);
		Assert.Null(GameObject.Find("FXEMP"));
	}
}

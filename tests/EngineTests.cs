/*
 * Checks three low-level parts on a freshly reset EngineHost, each test resetting it first so it
 * starts from a clean host. A DataMemoryStream is written with mixed values, passed twice through
 * an XorCypher, compared byte for byte and read back in write order. HUDFPS measures the fixed
 * frame loop, and FrameRateLimiter sets the target frame rate and vertical sync.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class EngineTests
{
	[Fact]
	public void profileBytesPassTwiceThroughTheCypherAndReadBackEqual()
	{
		EngineHost.Reset();
		var stream = new DataMemoryStream();
		stream.initForWrite();
		stream.add((byte)7);
		stream.add(-123456);
		stream.add(4000000000u);
		stream.add(-5000000000L);
		stream.add(PersistentPathDataUtils.getDeviceIdHash());
		stream.add("Grüße, 世界");
		// The written bytes are copied before ciphering so the test can show that the first pass
		// changes them and the second, with the same key, restores exactly this copy.
		var plain = new List<byte>(stream.byteList);

		var cypher = new XorCypher();
		cypher.initDeviceIdDependentCypher("PROFILE_CYPHER_KEY");
		cypher.applyToByteList(stream.byteList);
		Assert.NotEqual(plain, stream.byteList);
		cypher.applyToByteList(stream.byteList);
		Assert.Equal(plain, stream.byteList);

		// Reading restarts at the first byte and takes the values back in the same order and types
		// they were written.
		stream.resetRead();
		byte b; int i; uint u; long l; ulong id; string s;
		stream.read(out b); stream.read(out i); stream.read(out u); stream.read(out l); stream.read(out id); stream.read(out s);
		Assert.Equal(7, b);
		Assert.Equal(-123456, i);
		Assert.Equal(4000000000u, u);
		Assert.Equal(-5000000000L, l);
		Assert.Equal(PersistentPathDataUtils.getDeviceIdHash(), id);
		Assert.Equal("Grüße, 世界", s);
	}

	[Fact]
	public void theFrameLoopRunsHudFpsAtThirtyFramesASecond()
	{
		EngineHost.Reset();
		var counter = new GameObject("FPS").AddComponent<HUDFPS>();
		counter.updateInterval = 1f;
		// 31 frames give the one-second interval that updateInterval asks for at 30 frames a
		// second, so the reading lands near 30.
		EngineHost.RunFrames(31);
		Assert.InRange(HUDFPS.getFPS(), 29.9f, 30.1f);
	}

	[Fact]
	public void frameRateLimiterAppliesItsSettingsWhenAdded()
	{
		EngineHost.Reset();
		FrameRateLimiter.singletone = null;
		new GameObject("Limiter").AddComponent<FrameRateLimiter>();
		Assert.Equal(30, Application.targetFrameRate);
		Assert.Equal(0, QualitySettings.vSyncCount);

		// The target frame rate counts only with vertical sync off.
		FrameRateLimiter.setTargetFrameRateMode(60);
		Assert.Equal(60, Application.targetFrameRate);
		Assert.Equal(0, QualitySettings.vSyncCount);

		FrameRateLimiter.setHalfVertSyncMode();
		Assert.Equal(2, QualitySettings.vSyncCount);
	}
}

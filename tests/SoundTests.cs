/*
 * Checks that a Playlist accepts items through each Enqueue overload, from five arguments down to
 * one, and fails to enqueue once disposed.
 */
using System;
using Xunit;

public class SoundTests
{
	[Fact]
	public void PlaylistEnqueuesWithEachOverloadAndDisposesOnce()
	{
		var playlist = new Playlist();
		Assert.Equal(AKRESULT.AK_Success, playlist.Enqueue(1, 10, IntPtr.Zero, 0, null));
		Assert.Equal(AKRESULT.AK_Success, playlist.Enqueue(2, 20, IntPtr.Zero, 0));
		Assert.Equal(AKRESULT.AK_Success, playlist.Enqueue(3, 30, IntPtr.Zero));
		Assert.Equal(AKRESULT.AK_Success, playlist.Enqueue(4, 40));
		Assert.Equal(AKRESULT.AK_Success, playlist.Enqueue(5));
		playlist.Dispose();
		// A second Dispose is expected to pass without throwing.
		playlist.Dispose();
		// Disposed, it hands the native side a null playlist.
		Assert.Equal(AKRESULT.AK_Fail, playlist.Enqueue(6));
	}
}

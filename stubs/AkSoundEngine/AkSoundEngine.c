/* Stand-in for the native library of the Wwise sound engine ("AkSoundEngine"): plays nothing, prints
   each call the game makes, and keeps the items of each playlist. Only the entry points that the C#
   code calls are exported. */
#include <stdio.h>
#include <stdlib.h>

enum { AK_Success = 1, AK_Fail = 2 };

static unsigned int lastPlayingId;

unsigned int CSharp_PostEvent__SWIG_11(const char *name, unsigned int gameObject)
{
	if (name == NULL || name[0] == '\0')
		return 0;
	printf("Sound: %s on object %u (playing id %u)\n", name, gameObject, ++lastPlayingId);
	fflush(stdout);
	return lastPlayingId;
}

void CSharp_StopAll__SWIG_1(void)
{
	printf("Sound: all sounds stop\n");
	fflush(stdout);
}

int CSharp_SetListenerPosition(float frontX, float frontY, float frontZ, float topX, float topY, float topZ,
	float posX, float posY, float posZ, unsigned int listener)
{
	printf("Sound: listener %u at (%.1f, %.1f, %.1f) facing (%.1f, %.1f, %.1f) top (%.1f, %.1f, %.1f)\n", listener,
		posX, posY, posZ, frontX, frontY, frontZ, topX, topY, topZ);
	fflush(stdout);
	return AK_Success;
}

typedef struct {
	unsigned int audioNodeId;
	int msDelay;
	void *customInfo;
	unsigned int externalCount;
	void *externalSources;
} PlaylistItem;

typedef struct {
	PlaylistItem *items;
	unsigned int count, capacity;
} Playlist;

void *CSharp_new_Playlist(void)
{
	return calloc(1, sizeof(Playlist));
}

void CSharp_delete_Playlist(void *playlist)
{
	Playlist *p = playlist;
	if (p == NULL)
		return;
	free(p->items);
	free(p);
}

int CSharp_Playlist_Enqueue__SWIG_0(void *playlist, unsigned int audioNodeId, int msDelay, void *customInfo,
	unsigned int externalCount, void *externalSources)
{
	Playlist *p = playlist;
	if (p == NULL)
		return AK_Fail;
	if (p->count == p->capacity) {
		unsigned int capacity = p->capacity ? p->capacity * 2 : 4;
		PlaylistItem *items = realloc(p->items, capacity * sizeof(PlaylistItem));
		if (items == NULL)
			return AK_Fail;
		p->items = items;
		p->capacity = capacity;
	}
	p->items[p->count++] = (PlaylistItem){ audioNodeId, msDelay, customInfo, externalCount, externalSources };
	return AK_Success;
}

int CSharp_Playlist_Enqueue__SWIG_1(void *playlist, unsigned int audioNodeId, int msDelay, void *customInfo,
	unsigned int externalCount)
{
	return CSharp_Playlist_Enqueue__SWIG_0(playlist, audioNodeId, msDelay, customInfo, externalCount, NULL);
}

int CSharp_Playlist_Enqueue__SWIG_2(void *playlist, unsigned int audioNodeId, int msDelay, void *customInfo)
{
	return CSharp_Playlist_Enqueue__SWIG_0(playlist, audioNodeId, msDelay, customInfo, 0, NULL);
}

int CSharp_Playlist_Enqueue__SWIG_3(void *playlist, unsigned int audioNodeId, int msDelay)
{
	return CSharp_Playlist_Enqueue__SWIG_0(playlist, audioNodeId, msDelay, NULL, 0, NULL);
}

int CSharp_Playlist_Enqueue__SWIG_4(void *playlist, unsigned int audioNodeId)
{
	return CSharp_Playlist_Enqueue__SWIG_0(playlist, audioNodeId, 0, NULL, 0, NULL);
}

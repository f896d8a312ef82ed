/*
 * Stand-in for the device: Windows Mobile's coredll.dll is not on this machine.
 * It exports the one function that GetSetVol calls and prints the volume it was
 * given, so that a run shows it. Built as libcoredll.so, where Mono finds it for
 * coredll.dll.
 */
#include <stdio.h>

unsigned int waveOutSetVolume(void *hwo, unsigned int dwVolume)
{
	printf("waveOutSetVolume: %08X\n", dwVolume);
	fflush(stdout);
	return 0;
}

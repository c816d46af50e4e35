/*
 * Stand-in for Windows' sound output (winmm.dll), for running the game off Windows.
 * It is not a sound device: it accepts the waveOut calls that NAudio's WaveOut makes,
 * returns success (MMSYSERR_NOERROR) and plays nothing. Built as libwinmm.so beside NAudio.dll.
 */
#include <stdint.h>

#define MMSYSERR_NOERROR 0

int waveOutOpen(void **hWaveOut, intptr_t deviceId, void *format, void *callback, intptr_t instance, int flags)
{
    *hWaveOut = (void *)1;
    return MMSYSERR_NOERROR;
}

int waveOutPrepareHeader(void *hWaveOut, void *header, int size) { return MMSYSERR_NOERROR; }
int waveOutWrite(void *hWaveOut, void *header, int size) { return MMSYSERR_NOERROR; }
int waveOutUnprepareHeader(void *hWaveOut, void *header, int size) { return MMSYSERR_NOERROR; }
int waveOutSetVolume(void *hWaveOut, int volume) { return MMSYSERR_NOERROR; }
int waveOutReset(void *hWaveOut) { return MMSYSERR_NOERROR; }
int waveOutClose(void *hWaveOut) { return MMSYSERR_NOERROR; }

/* Stand-in for Windows' winmm.dll, which Linux lacks: only timeGetTime, the one member that
   LoopTimer imports. Returns the milliseconds since system start from the monotonic clock,
   wrapping as a 32-bit int. 001_LoopsCSharp's build compiles it with gcc. */
#include <stdint.h>
#include <time.h>

int32_t timeGetTime(void)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	return (int32_t)(uint32_t)(now.tv_sec * 1000 + now.tv_nsec / 1000000);
}

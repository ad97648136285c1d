/*
 * Volume control contract covering the level, mute state, getting and setting the audio device,
 * enabling, and a native-sized integer handle.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace VolumeControlInterfaces;
public interface IVolumeControl
{
	[SpecialName]
	int Level();

	[SpecialName]
	bool IsMuted();

	[SpecialName]
	void SetMuteState(bool p0);

	[SpecialName]
	AudioDevice GetDevice();

	[SpecialName]
	void SetDevice(AudioDevice p0);

	void SetEnabled(bool p0);

	[SpecialName]
	nint GetHandle();
}

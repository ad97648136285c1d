/*
 * Host callbacks for NZB download deletion, playback of NZB jobs or files, queue completion,
 * passwords, and reporting the current GuiMode.
 */
using WindowModes;

namespace NzbPlayerInterfaces {
	interface IActionHost
	{
		void NZBDOwnloadDeleted(Catalog.JobDispatcher p0);

		void NZBDownloadDeleting(Catalog.JobDispatcher p0);

		void PlayNZB(Catalog.JobDispatcher p0);

		void PlayFile(string p0);

		void StopPlayBackNZB(Catalog.JobDispatcher p0);

		void QueueProcessingComplete();

		GuiMode GetGuiMode();
	
		void SetPassword(Catalog.JobDispatcher p0);
	}
}

using daGn3UDbSyrG91oKAJ9;

namespace NzbPlayerInterfaces {
	/// <summary>
	/// With no access modifier this is internal, so only this assembly can implement or call it.
	/// </summary>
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

		// The list's pieces also call the host by these names.
		GuiMode GuiMode { get; }

		void ReStartNZB(Catalog.JobDispatcher p0);

		void AtCloseTask(Catalog.JobDispatcher p0);
	}
}

using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Core2;
using Native2;
using Surfaces;



namespace Playback.Tracks
{
public class PlayerTrack : ItemCollection
{
    private DriveSource player;
    internal override DriveSource Player { [MethodImpl(MethodImplOptions.NoInlining)] get { return player; } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void OpenFile(string path)
    {
        object syncRoot = DriveSource.SyncRoot;
        Monitor.Enter(syncRoot);
        try
        {
            NativeMethods.Open(player.Handle, path, ref Player.Status);
            Player.Status.Check();
        }
        finally
        {
            Monitor.Exit(syncRoot);
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override int GetTrackCountInternal()
    {
        return NativeMethods.GetTrackCount(Player.Handle, ref Player.Status);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override int GetTrackCurrentInternal()
    {
        return NativeMethods.GetCurrentTrack(Player.Handle, ref Player.Status);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void SetTrackCurrentInternal(int index)
    {
        NativeMethods.SetCurrentTrack(Player.Handle, index, ref Player.Status);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override nint GetTrackDescInternal()
    {
        return NativeMethods.GetTrackDescription(Player.Handle, ref Player.Status);
    }
}

}

namespace Choices
{
public struct ChoiceItem
{
    private int index;
    [MethodImpl(MethodImplOptions.NoInlining)]
    [System.Runtime.CompilerServices.SpecialName]
    public int Index() { return index; }

    private string name;
    public string Name { [MethodImpl(MethodImplOptions.NoInlining)] get { return name; } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public ChoiceItem(int index, string name)
    {
        this.index = index;
        this.name = name;
    }
}

}

namespace Events3
{
public class EventSink : ItemCollection
{
    private Surface surface;

    internal override DriveSource Player { [MethodImpl(MethodImplOptions.NoInlining)] get { return surface.GetContext(); } }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override int GetTrackCountInternal()
    {
        return NativeMethods.GetSurfaceTrackCount(Player.Handle, ref Player.Status);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override int GetTrackCurrentInternal()
    {
        return NativeMethods.GetSurfaceCurrentTrack(Player.Handle, ref Player.Status);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override void SetTrackCurrentInternal(int index)
    {
        NativeMethods.SetSurfaceCurrentTrack(Player.Handle, index, ref Player.Status);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected override nint GetTrackDescInternal()
    {
        return NativeMethods.GetSurfaceTrackDescription(Player.Handle, ref Player.Status);
    }
}

}

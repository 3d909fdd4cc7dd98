// Stand-in for the quartz.dll (DirectShow) COM interop that the player uses to play room
// sounds. This graph makes no sound. RenderFile fails on a missing file as the real graph does,
// and Run, Pause and Stop each write one line naming the file and the new state to standard
// output.
using System;
using System.IO;

namespace QuartzTypeLib
{
	public interface IMediaControl
	{
		void Run();
		void Pause();
		void Stop();
		void RenderFile(string strFilename);
	}

	public interface IMediaEvent
	{
	}

	public interface IMediaEventEx : IMediaEvent
	{
		void SetNotifyWindow(int hwnd, int lMsg, int lInstanceData);
	}

	public interface IMediaPosition
	{
		double CurrentPosition { get; set; }
	}

	public interface IBasicAudio
	{
	}

	public interface FilgraphManager : IMediaControl
	{
	}

	public class FilgraphManagerClass : FilgraphManager, IMediaEventEx, IMediaPosition, IBasicAudio
	{
		private string fileName;
		private double currentPosition;

		public void RenderFile(string strFilename)
		{
			if(!File.Exists(strFilename))
				throw new FileNotFoundException("Cannot render the file.", strFilename);
			fileName = strFilename;
		}

		public void Run()
		{
			Console.WriteLine(fileName + ": Running");
		}

		public void Pause()
		{
			Console.WriteLine(fileName + ": Paused");
		}

		public void Stop()
		{
			Console.WriteLine(fileName + ": Stopped");
		}

		public void SetNotifyWindow(int hwnd, int lMsg, int lInstanceData)
		{
		}

		public double CurrentPosition
		{
			get { return currentPosition; }
			set { currentPosition = value; }
		}
	}
}

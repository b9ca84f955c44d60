// Stand-in for OCCServerProxy, the server side of the native OpenCASCADE viewer (C++/CLI, Windows
// only), which can't be had here. Form1 creates one and calls none of its members.
namespace Revolution
{
	public class OCCServerProxy
	{
	}
}

// Stands in for the mshtml interop assembly: the structures the help browser's host interfaces use.
namespace mshtml
{
    public struct tagPOINT
    {
        public int x;
        public int y;
    }

    public struct tagRECT
    {
        public int left;
        public int top;
        public int right;
        public int bottom;
    }
}

// The Resource class that the Android build generates from Resources/.
namespace BelmeTor
{
    public partial class Resource
    {
        public partial class Id
        {
            public const int adView = 0x7f020000;
            public const int button1 = 0x7f020001;
            public const int editText1 = 0x7f020002;
            public const int textView1 = 0x7f020003;
        }

        public partial class Layout
        {
            public const int activity_main = 0x7f030000;
        }
    }
}

// Stands in for Android.Resource (Mono.Android): the framework's android.R ids the code names.
// The stand-in maps each to its name by turning the member name into snake case
// (SimpleSpinnerItem -> simple_spinner_item).
namespace Android
{
    public sealed class Resource
    {
        public sealed class Animation
        {
            public const int SlideInLeft = 0x010a0002;
            public const int SlideOutRight = 0x010a0003;
        }

        public sealed class Id
        {
            public const int Button1 = 0x01020019;
            public const int Button2 = 0x0102001a;
            public const int Button3 = 0x0102001b;
            public const int Content = 0x01020002;
            public const int Message = 0x0102000b;
            public const int Text1 = 0x01020014;
            public const int Title = 0x01020016;
        }

        public sealed class Integer
        {
            public const int ConfigLongAnimTime = 0x010e0001;
            public const int ConfigShortAnimTime = 0x010e0000;
        }

        public sealed class Layout
        {
            public const int SimpleSpinnerDropDownItem = 0x01090009;
            public const int SimpleSpinnerItem = 0x01090008;
        }

        public sealed class String
        {
            public const int Cancel = 0x01040000;
            public const int Ok = 0x0104000a;
        }
    }
}

/*
 * Builds a fixed set of read-only KindCode settings once, in the static constructor, before any
 * member of SettingKeys is first used. BaseKey comes from a single Messages lookup. Key01 to Key31
 * are each built from BaseKey's string form followed by a further looked-up text. Key32 and Key33
 * are taken from ResourceKeys instead. Initializer.Run is called at the start of both the static
 * and the instance constructor.
 */
using System.Linq;
using System.Runtime.CompilerServices;

namespace Configuration.Keys
{
    /// <summary>
    /// Being abstract with a protected constructor, it is used through its static fields or through
    /// derived types.
    /// </summary>
    abstract class SettingKeys
    {
        /// <summary>
        /// Every Key01 to Key31 assignment reads this field, so it must be set before them.
        /// </summary>
        public static readonly KindCode BaseKey;
        /// <summary>
        /// These fields are readonly, so they can be assigned only in the static constructor and
        /// never after it finishes.
        /// </summary>
        public static readonly KindCode Key01;
        public static readonly KindCode Key02;
        public static readonly KindCode Key03;
        public static readonly KindCode Key04;
        public static readonly KindCode Key05;
        public static readonly KindCode Key06;
        public static readonly KindCode Key07;
        public static readonly KindCode Key08;
        public static readonly KindCode Key09;
        public static readonly KindCode Key10;
        public static readonly KindCode Key11;
        public static readonly KindCode Key12;
        public static readonly KindCode Key13;
        public static readonly KindCode Key14;
        public static readonly KindCode Key15;
        public static readonly KindCode Key16;
        public static readonly KindCode Key17;
        public static readonly KindCode Key18;
        public static readonly KindCode Key19;
        public static readonly KindCode Key20;
        public static readonly KindCode Key21;
        public static readonly KindCode Key22;
        public static readonly KindCode Key23;
        public static readonly KindCode Key24;
        public static readonly KindCode Key25;
        public static readonly KindCode Key26;
        public static readonly KindCode Key27;
        public static readonly KindCode Key28;
        public static readonly KindCode Key29;
        public static readonly KindCode Key30;
        public static readonly KindCode Key31;
        /// <summary>
        /// Key32 and Key33 do not use BaseKey; their values come from ResourceKeys.
        /// </summary>
        public static readonly KindCode Key32;
        public static readonly KindCode Key33;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected SettingKeys()
        {
            // Runs each time a derived instance is constructed, after the static constructor has
            // already run for this type.
            Initializer.Run();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static SettingKeys()
        {
            // Called before any key is built, so it runs ahead of every Messages.Get lookup below.
            Initializer.Run();
            BaseKey = new KindCode(Messages.Get(52926));
            // string.Concat(object, object) uses BaseKey's ToString result. If BaseKey were still
            // null here, Concat would treat it as empty and the key would hold only the looked-up
            // text.
            Key01 = new KindCode(string.Concat(BaseKey, Messages.Get(3080)));
            Key02 = new KindCode(string.Concat(BaseKey, Messages.Get(3136)));
            Key03 = new KindCode(string.Concat(BaseKey, Messages.Get(17222)));
            Key04 = new KindCode(string.Concat(BaseKey, Messages.Get(17230)));
            Key05 = new KindCode(string.Concat(BaseKey, Messages.Get(17238)));
            Key06 = new KindCode(string.Concat(BaseKey, Messages.Get(23594)));
            Key07 = new KindCode(string.Concat(BaseKey, Messages.Get(23602)));
            Key08 = new KindCode(string.Concat(BaseKey, Messages.Get(23610)));
            Key09 = new KindCode(string.Concat(BaseKey, Messages.Get(23618)));
            Key10 = new KindCode(string.Concat(BaseKey, Messages.Get(23626)));
            Key11 = new KindCode(string.Concat(BaseKey, Messages.Get(23676)));
            Key12 = new KindCode(string.Concat(BaseKey, Messages.Get(24048)));
            Key13 = new KindCode(string.Concat(BaseKey, Messages.Get(24058)));
            Key14 = new KindCode(string.Concat(BaseKey, Messages.Get(25144)));
            Key15 = new KindCode(string.Concat(BaseKey, Messages.Get(25154)));
            Key16 = new KindCode(string.Concat(BaseKey, Messages.Get(25164)));
            Key17 = new KindCode(string.Concat(BaseKey, Messages.Get(25174)));
            Key18 = new KindCode(string.Concat(BaseKey, Messages.Get(25184)));
            Key19 = new KindCode(string.Concat(BaseKey, Messages.Get(25194)));
            Key20 = new KindCode(string.Concat(BaseKey, Messages.Get(52948)));
            Key21 = new KindCode(string.Concat(BaseKey, Messages.Get(52958)));
            Key22 = new KindCode(string.Concat(BaseKey, Messages.Get(52968)));
            Key23 = new KindCode(string.Concat(BaseKey, Messages.Get(52978)));
            Key24 = new KindCode(string.Concat(BaseKey, Messages.Get(52988)));
            Key25 = new KindCode(string.Concat(BaseKey, Messages.Get(52998)));
            Key26 = new KindCode(string.Concat(BaseKey, Messages.Get(53008)));
            Key27 = new KindCode(string.Concat(BaseKey, Messages.Get(53018)));
            Key28 = new KindCode(string.Concat(BaseKey, Messages.Get(53028)));
            Key29 = new KindCode(string.Concat(BaseKey, Messages.Get(53038)));
            Key30 = new KindCode(string.Concat(BaseKey, Messages.Get(53048)));
            Key31 = new KindCode(string.Concat(BaseKey, Messages.Get(53058)));
            // The static fields of ResourceKeys are initialized before this read.
            Key32 = ResourceKeys.ResourceKeys.StringKey36;
            Key33 = ResourceKeys.ResourceKeys.StringKey42;
        }
    }
}

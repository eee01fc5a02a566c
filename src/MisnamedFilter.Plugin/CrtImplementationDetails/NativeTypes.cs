/*
 * Declares fixed-size value types for native structures the module refers to. Each type is opaque
 * to managed code. StructLayout Size sets its total byte size, and the single private field only
 * fills the first bytes. Nothing here reads or writes their contents. The types let signatures and
 * fields carry these native values by exact size. The nested Explicit-layout types model unions by
 * size alone.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.VisualC;

/// <summary>
/// Size 4 with one int field: the field fills the whole struct. The same shape repeats for the next
/// two types.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct HDC__
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
internal struct HINSTANCE__
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 4)]
[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct HWND__
{
	private int data;
}

/// <summary>
/// Size 8 matches the long field exactly. No member exposes the value, so it can only be passed
/// through as a whole.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct ICLRRuntimeHost
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
internal struct ICorRuntimeHost
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct IUnknown
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct MSGHDR
{
	private long data;
}

/// <summary>
/// Size 32 reserves 32 bytes even though only the first 8 are covered by the long field.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 32)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct MSGHDRFIELD
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 32)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
internal struct SERVICE
{
	private long data;
}

/// <summary>
/// 304 bytes in total. Only the first 8 belong to the field, and the rest exists only through the
/// declared Size, so copies must keep the whole struct intact.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 304)]
[UnsafeValueType]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
internal struct SPAMCHECKPLUGININFO
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct _EXCEPTION_POINTERS
{
	private long data;
}

/// <summary>
/// A 16-byte block declared over an int field. The Size attribute, not the field, sets its length.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 16)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[NativeCppClass]
[UnsafeValueType]
internal struct _GUID
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
internal struct _SECURITY_ATTRIBUTES
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 64)]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[NativeCppClass]
internal struct _TP_CALLBACK_ENVIRON_V1
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 72)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
internal struct _TP_CALLBACK_ENVIRON_V3
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
[UnsafeValueType]
internal struct __s_GUID
{
	private int data;
}

/// <summary>
/// Size 8 over an int field, so half the struct has no named field.
/// </summary>
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[StructLayout(LayoutKind.Sequential, Size = 8)]
internal struct _ldiv_t
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct _lldiv_t
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 8)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
internal struct UnnamedNativeType
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
internal struct localeinfo_struct
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 48)]
[MiscellaneousBits(65)]
[NativeCppClass]
[DebugInfoInPDB]
internal struct tagMSG
{
	private long data;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct tagPROPVARIANT
{
	private long data;

	/// <summary>
	/// LayoutKind.Explicit with no fields of its own. Its 24-byte size matches the outer type, so
	/// it can overlay the same storage.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[MiscellaneousBits(66)]
	[DebugInfoInPDB]
	[NativeCppClass]
	[UnsafeValueType]
	internal struct PropVariantUnion
	{
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[MiscellaneousBits(65)]
		[NativeCppClass]
		[DebugInfoInPDB]
		internal struct PropVariantData
		{
			private long data;
		}
	}
}

[StructLayout(LayoutKind.Sequential, Size = 16)]
[NativeCppClass]
[DebugInfoInPDB]
[MiscellaneousBits(65)]
[UnsafeValueType]
internal struct tagRECT
{
	private int data;
}

/// <summary>
/// The two text-metric types differ in size, 56 versus 60 bytes, so they cannot be used in place of
/// each other.
/// </summary>
[StructLayout(LayoutKind.Sequential, Size = 56)]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[NativeCppClass]
internal struct tagTEXTMETRICA
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 60)]
[NativeCppClass]
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
internal struct tagTEXTMETRICW
{
	private int data;
}

[StructLayout(LayoutKind.Sequential, Size = 24)]
[DebugInfoInPDB]
[NativeCppClass]
[MiscellaneousBits(65)]
internal struct tagVARIANT
{
	private long data;

	/// <summary>
	/// Three levels of nesting, each with its own declared size: 24, 24 and 16 bytes. Only the
	/// innermost leaf types carry a field.
	/// </summary>
	[StructLayout(LayoutKind.Explicit, Size = 24)]
	[NativeCppClass]
	[MiscellaneousBits(66)]
	[DebugInfoInPDB]
	[UnsafeValueType]
	internal struct VariantUnion
	{
		[StructLayout(LayoutKind.Sequential, Size = 24)]
		[MiscellaneousBits(65)]
		[NativeCppClass]
		[DebugInfoInPDB]
		internal struct VariantData
		{
			private long data;

			[StructLayout(LayoutKind.Explicit, Size = 16)]
			[DebugInfoInPDB]
			[NativeCppClass]
			[MiscellaneousBits(66)]
			internal struct RecordUnion
			{
				[NativeCppClass]
				[DebugInfoInPDB]
				[MiscellaneousBits(65)]
				[StructLayout(LayoutKind.Sequential, Size = 16)]
				internal struct RecordData
				{
					private long data;
				}
			}
		}
	}
}

/// <summary>
/// 36 bytes over a single int field.
/// </summary>
[UnsafeValueType]
[MiscellaneousBits(65)]
[DebugInfoInPDB]
[NativeCppClass]
[StructLayout(LayoutKind.Sequential, Size = 36)]
internal struct tm
{
	private int data;
}

namespace CrtImplementationDetails
{
	/// <summary>
	/// Declared inside the namespace, unlike the types above, with a different MiscellaneousBits
	/// value from the others.
	/// </summary>
	[DebugInfoInPDB]
	[NativeCppClass]
	[MiscellaneousBits(64)]
	[StructLayout(LayoutKind.Sequential, Size = 8)]
	internal struct LanguageSupport
	{
		private long data;
	}
}

/*
 * Forwards string calls from Unity scripts to native functions linked into the iOS player through
 * DllImport("__Internal"). Each public static method takes the same string and passes it,
 * unchanged, to the extern whose name is the same with a leading underscore. It does this only
 * when Application.platform is IPhonePlayer, so on every other platform and in the editor every
 * call does nothing. The class keeps no state, and the methods do not depend on each other or on
 * any call order, so callers can use them without an instance of the MonoBehaviour.
 */
using UnityEngine;

using System.Runtime.InteropServices;
public class Binder : MonoBehaviour {

	/// <summary>
	/// "__Internal" makes Unity look these symbols up in code statically linked into the same
	/// binary, as on iOS, instead of in a separate library. Every extern here takes a single string
	/// and returns nothing.
	/// </summary>
	[DllImport("__Internal")]
    private static extern void _OpenLeaderboard( string appSignature );

	[DllImport("__Internal")]
    private static extern void _PustiReklame( string appSignature );

	[DllImport("__Internal")]
    private static extern void _Kupovina( string appSignature );

	[DllImport("__Internal")]
    private static extern void _RestorePurchase( string appSignature );

	[DllImport("__Internal")]
    private static extern void _Flurry( string appSignature );

	[DllImport("__Internal")]
    private static extern void _PostScore1( string appSignature );

	[DllImport("__Internal")]
    private static extern void _PostScore2( string appSignature );

	[DllImport("__Internal")]
    private static extern void _PostScore3( string appSignature );

    [DllImport("__Internal")]
    private static extern void _PostScore4(string appSignature);

    [DllImport("__Internal")]
    private static extern void _PostScore5(string appSignature);

    [DllImport("__Internal")]
    private static extern void _PostScore6(string appSignature);

    [DllImport("__Internal")]
    private static extern void _Razno(string appSignature);
    [DllImport("__Internal")]
    private static extern void _MiniIgre(string appSignature);

    [DllImport("__Internal")]
    private static extern void _ProveriNet(string appSignature);

    [DllImport("__Internal")]
    private static extern void _MikrofonPermisija(string appSignature);

    /// <summary>
    /// Every wrapper below follows this shape: a platform check, then a direct call to the matching
    /// extern with the argument as given. A new native function needs both an extern and a wrapper
    /// like this one.
    /// </summary>
    public static void MikrofonPermisija(string appSignature)
    {
        
        // The check keeps the extern from being bound off-device, where "__Internal" has no native
        // code behind it; other platforms simply skip the call.
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _MikrofonPermisija(appSignature);
        }
    
     }

    public static void ProveriNet(string appSignature)
    {
        
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _ProveriNet(appSignature);
        }
    
     }

    public static void MiniIgre(string appSignature)
    {
        
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _MiniIgre(appSignature);
        }
    
     }

    public static void Razno(string appSignature)
    {
        
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
             _Razno( appSignature);
        }
    }

    public static void Kupovina(string appSignature)
    {
       
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
           _Kupovina( appSignature);
        }
    }

	public static void PustiReklame( string appSignature )
    {
        
       if( Application.platform == RuntimePlatform.IPhonePlayer )
        {
            _PustiReklame( appSignature );
        }
    }

	public static void RestorePurchase( string appSignature )
    {
        
        if( Application.platform == RuntimePlatform.IPhonePlayer )
        {
            _RestorePurchase( appSignature );
        }
    }

	public static void Flurry( string appSignature )
    {
        
        if( Application.platform == RuntimePlatform.IPhonePlayer )
        {
            _Flurry( appSignature );
        }
    }

	/// <summary>
	/// PostScore1 to PostScore6 are six separate externs with identical signatures. The number
	/// picks which native function is called; it is not passed as a value.
	/// </summary>
	public static void PostScore1( string appSignature )
    {
        
        if( Application.platform == RuntimePlatform.IPhonePlayer )
        {
            _PostScore1( appSignature );
        }
    }

	public static void PostScore2( string appSignature )
    {
       
        if( Application.platform == RuntimePlatform.IPhonePlayer )
        {
            _PostScore2( appSignature );
        }
    }

	public static void PostScore3( string appSignature )
    {
        
        if( Application.platform == RuntimePlatform.IPhonePlayer )
        {
            _PostScore3( appSignature );
        }
    }

    public static void PostScore4(string appSignature)
    {
        
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _PostScore4(appSignature);
        }
    }


    public static void PostScore5(string appSignature)
    {

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _PostScore5(appSignature);
        }
    }


    public static void PostScore6(string appSignature)
    {

        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            _PostScore6(appSignature);
        }
    }



    /// <summary>
    /// Like the rest, this returns nothing to the caller, so no result from the native side comes
    /// back through this class.
    /// </summary>
    public static void OpenLeaderboard( string appSignature )
    {
     
        if( Application.platform == RuntimePlatform.IPhonePlayer )
        {
            _OpenLeaderboard( appSignature );
        }
    }
}

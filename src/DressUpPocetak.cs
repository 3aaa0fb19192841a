/*
 * Applies the saved room wall and floor choices to ZidMat and PodMat on Awake, using tiling values
 * copied from the DressSoba1 component. The indices saved under SelektovanZid and SelektovanPod
 * default to 0, and each one loads a texture by number and sets its tiling unscaled.
 */
using UnityEngine;

public class DressUpPocetak : MonoBehaviour {
	
	public DressSoba1 Soba1Dress;
	private int[] TilingXZid;
	private int[] TilingYZid;
	
	public Material ZidMat;
	private int tempZid;
	private int[] TilingXPod;
	private int[] TilingYPod;
	public Material PodMat;
	private int tempPod;
	
	// Use this for initialization
	void Awake () {
		
		// Sizes are fixed at 13 walls and 11 floors, while the copy loops run to the source
		// lengths, so DressSoba1's arrays must be no longer than these.
		TilingXZid = new int[13];
		TilingYZid = new int[13];
		TilingXPod = new int[11];
		TilingYPod = new int[11];
		
		for(int i=0;i<Soba1Dress.TilingXZid.Length;i++)
		{
			TilingXZid[i]= Soba1Dress.TilingXZid[i];
		}
		
		for(int i=0;i<Soba1Dress.TilingYZid.Length;i++)
		{
			TilingYZid[i]= Soba1Dress.TilingYZid[i];
		}
		
		for(int i=0;i<Soba1Dress.TilingXPod.Length;i++)
		{
			TilingXPod[i]= Soba1Dress.TilingXPod[i];
		}
		
		for(int i=0;i<Soba1Dress.TilingYPod.Length;i++)
		{
			TilingYPod[i]= Soba1Dress.TilingYPod[i];
		}
			
		tempZid = PlayerPrefs.GetInt("SelektovanZid",0);
		tempPod = PlayerPrefs.GetInt("SelektovanPod",0);
		
		
		PrebaciSlikuZid(tempZid);
		PrebaciSlikuPod(tempPod);
	}
	
	void PrebaciSlikuZid(int broj)
	{
		
		ZidMat.mainTexture = Resources.Load("SobeDressUp/ZidoviPaterni/PaternZid"+broj.ToString()) as Texture2D;
		
		// Tiling is applied as stored, e.g. values 2 and 3 repeat the pattern twice across and
		// three times down.
		ZidMat.mainTextureScale = new Vector2(TilingXZid[broj],TilingYZid[broj]);
		
		Resources.UnloadUnusedAssets();
	}
	
	void PrebaciSlikuPod(int broj)
	{
		
		PodMat.mainTexture =  Resources.Load("SobeDressUp/PodoviPaterni/Patern"+broj.ToString()) as Texture2D;
		
		PodMat.mainTextureScale = new Vector2(TilingXPod[broj],TilingYPod[broj]);
		
		Resources.UnloadUnusedAssets();
	}
	
}

/*
 * Bends a grass mesh away from the player's weapon when it swings close, and eases the mesh back
 * to rest. Update picks the weapon from the name of target's MouseLookcc.person. When that
 * weapon's BoxCollider is enabled and in range, Update calls GrassFs, which stores the weapon's
 * local position and a strength. The GrassAnimation methods then push vertices along local x and z
 * until bs1 falls to 90.
 */
using UnityEngine;

public partial class GrassForce2 : MonoBehaviour {
	
	public static float distance=2.8f;
	public static float big=42;
	public GameObject fuzi;
	public GameObject caolizi;
	public GameObject nan1wuqi;
	public GameObject nan2wuqi;
	public GameObject nv1wuqi;
	public GameObject nv2wuqi;
	public GameObject target;
	int num=0;
	bool pd=false;
	float dis=0;
	public float dis1=0;
	public float bingtimecc = 1.0f;
	bool caotexiaopd = false;
	float bs1 = 100;
	Vector3 Relative;
	Vector3[] verticesold;
	
	void Start()
	{
		
		Mesh mesh = GetComponent<MeshFilter> ().mesh;
		verticesold = mesh.vertices;
		
	}
	
	
	void Update () 
	{
		if(zhuangtai.shezhi < 5)return;
		if(target.GetComponent<MouseLookcc>().person.name == "fj")
		{
			fuzi = nan1wuqi;
		}
		else if(target.GetComponent<MouseLookcc>().person.name == "lh")
		{
			fuzi = nan2wuqi;
		}
		else if(target.GetComponent<MouseLookcc>().person.name == "welnetro")
		{
			fuzi = nv1wuqi;
		}
		else
		{
			fuzi = nv2wuqi;
		}
			
		
		dis1 = Vector3.Distance (this.gameObject.transform.position, fuzi.transform.position);
		
		if(dis1 > 10)return;//几米之外关闭草丛效果
		Mesh mesh = GetComponent<MeshFilter> ().mesh;
		Vector3[] vertices = mesh.vertices;
		
		for (int i = 0; i < vertices.Length; i++) 
		{              
			// Eases every vertex 3.8×deltaTime of the way back to its rest position each frame.
			vertices[i]= Vector3.Lerp(vertices[i],verticesold[i],Time.deltaTime * 3.8f);       
		}
		
		
		
		// num latches in GrassFs, so one collider activation gives one push; it resets when the
		// collider is disabled.
		if(fuzi.GetComponent<BoxCollider>().enabled&&num==0)
		{		
			if(dis1<distance)
			GrassFs(fuzi,distance-dis1); 		
		
		}
		else if(!fuzi.GetComponent<BoxCollider>().enabled)
			num=0;
		
		if(pd)
		{
			if(!caotexiaopd)
			{
				caotexiaopd=true;
				if(Random.Range(0,1000)>600)
				{
					// Places the effect 0.6 above the grass; 399 of the 1000 integer rolls spawn
					// it.
					Instantiate(caolizi,this.gameObject.transform.position-new Vector3(0,-0.6f,0),this.gameObject.transform.rotation);
				}

			}
			
		GrassAnimation_x(vertices, Relative.x);
		GrassAnimation_y(vertices, Relative.z);
		}
		mesh.vertices =vertices;	
		mesh.RecalculateNormals();
	}
	
	public void GrassFs(GameObject fuzi,float distanse)
	{		
		Relative = transform.InverseTransformPoint (fuzi.transform.position);
		pd=true;
		bs1=100;
		num=1;
		dis=distanse;	//走近草的距离由近拉走时的反映
	}
	
	
	private void GrassAnimation_x(Vector3[] vertices,float x) 
	{
		x=x*-1*dis;
		for (var i = 0; i < vertices.Length; i++) 
		{
			 
			if(vertices[i].y>(-0.15f))
			{
				// bs1 drops once for each vertex above -0.15: with dis 1 and deltaTime 0.02 each
				// costs 0.1, so 100 such vertices end the push.
				bs1-=Time.deltaTime*5*(dis*1); 		

				if(bs1>90)
				{
				vertices[i].x += (vertices[i].y+0.15f)* Time.deltaTime * big * x;//风吹的力度
				}
				else
				{
				pd=false;
				caotexiaopd=false;
				}
			}
		}
	}
	private void GrassAnimation_y(Vector3[] vertices,float z)
	{
		z=z*-1*dis;
		for (var i = 0; i < vertices.Length; i++) 
		{
			if(vertices[i].y>(-0.15f))
			{
				bs1-=Time.deltaTime*5*(dis*1); 		
				if(bs1>90)
				{
				vertices[i].z += (vertices[i].y+0.15f)* Time.deltaTime * big * z;
				
				}
				else
				pd=false;
			}
		}
	}
}

/*
 * Bends the grass mesh away from the static person while it stands within 2.5 units, and eases the
 * mesh back to rest. The conditions for easing are read from the GrassForce2 component, which must
 * be on the same object. GrassFs runs every frame the person is close and resets bs1 to 45, so the
 * push lasts while the person stays. It ends once bs1 has lost five more units.
 */
using UnityEngine;

public partial class GrassForce2_houzi : MonoBehaviour {
	
	public static GameObject person;
	public GameObject caolizi;
	int num=0;
	bool pd=false;
	float dis=0;
	float dis1=0;
	bool caotexiaopd = false;
	float bs1 = 45;
	Vector3 Relative;
	Vector3[] verticesold;
	
	void Start()
	{
		
		Mesh mesh = GetComponent<MeshFilter> ().mesh;

		verticesold = mesh.vertices;

	}
	
	
	void Update () 
	{
		if(person==null)return;
		if(zhuangtai.shezhi < 5)return;
		// Reads GrassForce2's weapon distance, so this effect also stops whenever the weapon is
		// more than 10 away.
		if(gameObject.GetComponent<GrassForce2>().dis1 > 10)return;//几米之外关闭草丛效果
		
		dis1 = Vector3.Distance (this.gameObject.transform.position, person.transform.position);
		
		if(dis1 > 12)return;//几米之外关闭草丛效果
		Mesh mesh = GetComponent<MeshFilter> ().mesh;
		Vector3[] vertices = mesh.vertices;		
		int i = 0;
		
		// Easing back to rest runs only once GrassForce2.bingtimecc has reached zero and the
		// person is beyond 1.6; after the earlier cutoff at 12, only the 1.6 bound matters.
		if(gameObject.GetComponent<GrassForce2>().bingtimecc<=0&&dis1>1.6f&&dis1<20)
		{
		for (; i < vertices.Length; i++) 
		{              
			vertices[i]= Vector3.Lerp(vertices[i],verticesold[i],Time.deltaTime * 5.8f);        
		}	
		

		mesh.vertices =vertices;	
		mesh.RecalculateNormals();
		}
		if(dis1<2.5f)
		{		
			GrassFs(person,3.9f-dis1); 
		
		}
		
		if(pd)
		{
			if(!caotexiaopd)
			{
				caotexiaopd=true;
				if(Random.Range(0,1000)>800)
				Instantiate(caolizi,this.gameObject.transform.position-new Vector3(0,-0.6f,0),this.gameObject.transform.rotation);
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
		bs1=45;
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
				bs1-=Time.deltaTime*1; 		
				if(bs1>40)
				{
				vertices[i].x += (vertices[i].y+0.15f)* Time.deltaTime * 8 * x;//风吹的力度
				// Each pushed vertex also sinks 0.1 per second; once it falls below -0.15 it is no
				// longer moved or counted.
				vertices[i].y -= Time.deltaTime*0.1f;						
				}
				else
				{
				pd=false;
				num=0;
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
				
				bs1-=Time.deltaTime*1; 		
				if(bs1>40)
				{
				vertices[i].z += (vertices[i].y+0.15f)* Time.deltaTime * 8 * z;					
				vertices[i].y -= Time.deltaTime*0.1f;
				
				}
				else
				{
				pd=false;
					num=0;
				}
			}
		}
	}
}

/*
 * Builds Unity scene objects (flat quads painted with a colour or a loaded image, 3D text, and six
 * small markers placed relative to the camera) and keeps a record of each one in the static
 * CLstGO, so it can later be found, closed, rebuilt or destroyed by name or by key mask. Each Add
 * method first calls a Create method to make the GameObject. It then pairs the object with a
 * descriptor that holds the type tag, size string, flag strings, position, colour and shader
 * needed to build it again, and returns the records it made. CloseGO destroys an object but keeps
 * its record, and RestoreGO rebuilds the object from that descriptor; the Destroy methods also
 * drop the record. The shader fields and rcc are shared state that the Create, image and sound
 * paths read, so they must be set before those calls. CreateSound fetches samples through rcc and
 * plays them once at the world origin.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using static TORRORIO;

/// <summary>
/// Every member is static and nothing reads instance state, so callers use GO.Method directly and
/// never need a component instance in the scene.
/// </summary>
public class GO : MonoBehaviour//GameObject
{
// the class is not sealed
//=====================================PANEL========================================= 
    public static Shader        shaderSelfIllumin_Diffuse           = null;// https://docs.unity3d.com/ScriptReference/Shader.Find.html
    public static Shader        shaderSelfIllumin_VertexLit         = null;


    /// <summary>
    /// Every colour here has alpha 255. Inside this class ColorDarkCyan paints the CreatePiko
    /// markers, ColorCloud paints panels and ColorGainsboro tints keys; the others are only read by
    /// callers or by the matching IsColor test.
    /// </summary>
    public static Color32       ColorBlue                           = new Color32(0,0,255,255);
    public static Color32       ColorDarkCyan                       = new Color32(0,139,139,255);
    public static Color32       ColorCloud                          = new Color32(250,246,237,255);
    public static Color32       ColorRed                            = new Color32(255,0,0,255);
    public static Color32       ColorClick                          = new Color32(61,180,255,255);
    public static Color32       ColorLightYellow                    = new Color32(255,255,224,255);
    public static Color32       ColorGainsboro                      = new Color32(220,220,220,255);

    /// <summary>
    /// CreatePiko fills these six fields, but their objects are never added to CLstGO, so FindGO,
    /// CloseGObyKey and the Destroy methods do not reach them; callers must use these references
    /// directly.
    /// </summary>
    public static GameObject    goUp = null;
    public static GameObject    goDown = null;
    public static GameObject    goLeft = null;
    public static GameObject    goRight = null;
    public static GameObject    goI = null;
    public static GameObject    goD = null;
//=====================================
    public static bool IsColorBlue(Color32 color)
    {
        // Only r, g and b are compared and alpha is ignored, so Color32(0,0,255,0) also returns
        // true. Any channel that differs by even one step returns false.
        if(color.r==0 && color.g==0 && color.b==255)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The same exact three-channel test against 0,139,139, the colour CreatePiko gives its
    /// markers; 0,138,139 returns false.
    /// </summary>
    public static bool IsColorDarkCyan(Color32 color)
    {
        if(color.r==0 && color.g==139 && color.b==139)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches the 250,246,237 that CreatePanel assigns to every panel, again ignoring alpha.
    /// </summary>
    public static bool IsColorCloud(Color32 color)
    {
        if(color.r==250 && color.g==246 && color.b==237)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Exact match against ColorClick, 61,180,255; no method in this class assigns that colour, so
    /// only colours set by callers can match it.
    /// </summary>
    public static bool IsColorClick(Color32 color)
    {
        if(color.r==61 && color.g==180 && color.b==255)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Exact match against ColorLightYellow, 255,255,224; alpha plays no part.
    /// </summary>
    public static bool IsColorLightYellow(Color32 color)
    {
        if(color.r==255 && color.g==255 && color.b==224)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Matches the 220,220,220 tint that AddKey and AddKeyVertexLit put on key materials.
    /// </summary>
    public static bool IsColorGainsboro(Color32 color)
    {
        if(color.r==220 && color.g==220 && color.b==220)
        {
            return true;
        }
        return false;
    }
//=====================================
    private static         AC   CLstGO      = new AC{t="LstGO"};

    //Remote Command Call
    public static RCC           rcc         = null;
//=========================================Piko===========================================
    public static void CreatePiko()
    {
        // 0.8f * 0.5f * 2 evaluates to 0.8, and depth likewise to 0.1. These are mesh and collider
        // sizes in local units, before pikoRelSize shrinks them.
        float width = 0.8f * 0.5f * 2;
        float height = 0.8f * 0.5f * 2;
        float depth =  0.1f * 0.5f * 2;
        // The anchor is read from Init.cameraGO once, at call time, so Init.cameraGO must already
        // exist. The markers are static objects and do not follow later camera moves. All of them
        // sit 0.5 further along world z than the camera.
        float left = Init.cameraGO.transform.position.x -0.075f;
        float top = Init.cameraGO.transform.position.y -0.18f;
        float positionZ = Init.cameraGO.transform.position.z + 0.5f;
        float pikoXY = 0.05f;
        // A scale of 0.05 in x and y turns the 0.8-unit mesh into a square 0.04 world units
        // across; the z scale reuses depth, 0.1.
        Vector3 pikoRelSize =new Vector3(pikoXY,pikoXY,depth);

        // The four direction markers sit 0.035 above, below, left and right of (left, top). For
        // example, a camera at x=0, y=1 gives left=-0.075 and top=0.82, which puts goUp at y=0.855
        // and goLeft at x=-0.11.
        Vector3 posUp = new Vector3(left,top+0.035f,positionZ);
        Vector3 posDown = new Vector3(left,top-0.035f,positionZ);
        Vector3 posLeft = new Vector3(left-0.035f,top,positionZ);
        Vector3 posRight = new Vector3(left+0.035f,top,positionZ);
        // goI lies 0.1 to the right of the anchor and goD lies 0.165 to the right, both pikoXY
        // (0.05) below it.
        Vector3 posI = new Vector3(left+0.05f*2,top-pikoXY,positionZ);
        Vector3 posD = new Vector3(left+0.165f,top-pikoXY,positionZ);

        // The half sizes are fixed at 0.5 rather than derived from width. With width 0.8 the
        // vertices therefore span x from -0.5 to 0.3, and y the same.
        float halfWidth = 0.5f;
        float halfHeight = 0.5f;
        Vector3[] lstVertex3D = new Vector3[4];
        Vector2[] lstVertexUV = new Vector2[4];
        int[] lstTriangle     = new int[6];
        lstVertex3D[0].x = -halfWidth;
        lstVertex3D[0].y = -halfHeight;
        lstVertex3D[1].x = -halfWidth + width;
        lstVertex3D[1].y = -halfHeight;
        lstVertex3D[2].x = -halfWidth;
        lstVertex3D[2].y = -halfHeight + height;
        lstVertex3D[3].x = -halfWidth + width;
        lstVertex3D[3].y = -halfHeight + height;
        lstVertexUV[0].x = 0;
        lstVertexUV[0].y = 0;
        lstVertexUV[1].x = 1;
        lstVertexUV[1].y = 0;
        lstVertexUV[2].x = 0;
        lstVertexUV[2].y = 1;
        lstVertexUV[3].x = 1;
        lstVertexUV[3].y = 1;
        // Vertex 0 is bottom left, 1 bottom right, 2 top left and 3 top right. Triangles 3,1,2 and
        // 2,1,0 both run clockwise when viewed looking toward positive z, which is the face Unity
        // draws; reordering them would show the quad only from behind.
        lstTriangle[0] = 3;
        lstTriangle[1] = 1;
        lstTriangle[2] = 2;
        lstTriangle[3] = 2;
        lstTriangle[4] = 1;
        lstTriangle[5] = 0;
        // This one Mesh is shared by all six markers through sharedMesh, so editing or destroying
        // it affects every marker at once.
        Mesh meshLocal = new Mesh();// http://docs.unity3d.com/ScriptReference/Mesh-ctor.html
        meshLocal.vertices = lstVertex3D;// https://docs.unity3d.com/ScriptReference/Mesh-vertices.html
        meshLocal.uv = lstVertexUV;// https://docs.unity3d.com/ScriptReference/Mesh-uv.html
        meshLocal.triangles = lstTriangle;// https://docs.unity3d.com/ScriptReference/Mesh-triangles.html
        meshLocal.RecalculateNormals();// https://docs.unity3d.com/ScriptReference/Mesh.RecalculateNormals.html
        //=====================
        goUp = new GameObject("pikoUp");//https://docs.unity3d.com/ScriptReference/GameObject-ctor.html
        // The 45-degree turn about z stands the square on a corner, making a diamond. The four
        // direction markers get this turn; goI and goD do not.
        Transform transformGO         = goUp.GetComponent<Transform>();// https://docs.unity3d.com/ScriptReference/GameObject.GetComponent.html
        transformGO.position          = posUp;
        transformGO.localScale        = pikoRelSize;
        transformGO.Rotate(new Vector3(0,0, 45));// https://docs.unity3d.com/ScriptReference/Transform.Rotate.html
        goUp.isStatic                 = true;// The object will be a part of collision systems.  + positions not recalculate
        // Collider size is in local units and is multiplied by localScale, so this box measures
        // 0.8*0.05 = 0.04 by 0.04 by 0.1*0.1 = 0.01 in world units.
        BoxCollider colliderGO     = goUp.AddComponent<BoxCollider>();// http://docs.unity3d.com/ScriptReference/BoxCollider.html
        colliderGO.size            = new Vector3(width, height, depth);
        MeshFilter meshFilterLocal    = goUp.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh    = meshLocal;
        MeshRenderer rendererGO       = goUp.AddComponent<MeshRenderer>();
        // Each marker receives its own Material instance, so recolouring one marker, for example
        // on a click, leaves the other five unchanged.
        rendererGO.material           = new Material(shaderSelfIllumin_Diffuse);// http://docs.unity3d.com/ScriptReference/Material-ctor.html
        rendererGO.material.color     = ColorDarkCyan;// http://docs.unity3d.com/ScriptReference/Renderer-material.html
        //=====================
        goDown = new GameObject("pikoDown");
        transformGO              = goDown.GetComponent<Transform>();
        transformGO.position     = posDown;
        transformGO.localScale   = pikoRelSize;
        transformGO.Rotate(new Vector3(0,0, 45));
        goDown.isStatic          = true;
        colliderGO              = goDown.AddComponent<BoxCollider>();
        colliderGO.size         = new Vector3(width, height, depth);
        meshFilterLocal         = goDown.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh = meshLocal;
        rendererGO              = goDown.AddComponent<MeshRenderer>();
        rendererGO.material     = new Material(shaderSelfIllumin_Diffuse);
        rendererGO.material.color = ColorDarkCyan;
        //=====================
        goLeft = new GameObject("pikoLeft");
        transformGO              = goLeft.GetComponent<Transform>();
        transformGO.position     = posLeft;
        transformGO.localScale   = pikoRelSize;
        transformGO.Rotate(new Vector3(0,0, 45));
        goLeft.isStatic          = true;
        colliderGO              = goLeft.AddComponent<BoxCollider>();
        colliderGO.size         = new Vector3(width, height, depth);
        meshFilterLocal         = goLeft.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh = meshLocal;
        rendererGO              = goLeft.AddComponent<MeshRenderer>();
        rendererGO.material     = new Material(shaderSelfIllumin_Diffuse);
        rendererGO.material.color = ColorDarkCyan;
        //=====================
        goRight = new GameObject("pikoRight");
        transformGO              = goRight.GetComponent<Transform>();
        transformGO.position     = posRight;
        transformGO.localScale   = pikoRelSize;
        transformGO.Rotate(new Vector3(0,0, 45));
        goRight.isStatic          = true;
        colliderGO              = goRight.AddComponent<BoxCollider>();
        colliderGO.size         = new Vector3(width, height, depth);
        meshFilterLocal         = goRight.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh = meshLocal;
        rendererGO              = goRight.AddComponent<MeshRenderer>();
        rendererGO.material     = new Material(shaderSelfIllumin_Diffuse);
        rendererGO.material.color = ColorDarkCyan;
        //=====================
        goI = new GameObject("pikoI");
        transformGO              = goI.GetComponent<Transform>();
        transformGO.position     = posI;
        transformGO.localScale   = pikoRelSize;
        goI.isStatic          = true;
        colliderGO              = goI.AddComponent<BoxCollider>();
        colliderGO.size         = new Vector3(width, height, depth);
        meshFilterLocal         = goI.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh = meshLocal;
        rendererGO              = goI.AddComponent<MeshRenderer>();
        rendererGO.material     = new Material(shaderSelfIllumin_Diffuse);        
        rendererGO.material.color = ColorDarkCyan;
        //=====================
        goD = new GameObject("pikoD");
        transformGO              = goD.GetComponent<Transform>();
        transformGO.position     = posD;
        transformGO.localScale   = pikoRelSize;        
        goD.isStatic          = true;
        colliderGO              = goD.AddComponent<BoxCollider>();
        colliderGO.size         = new Vector3(width, height, depth);
        meshFilterLocal         = goD.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh = meshLocal;
        rendererGO              = goD.AddComponent<MeshRenderer>();
        rendererGO.material     = new Material(shaderSelfIllumin_Diffuse);        
        rendererGO.material.color = ColorDarkCyan;        
    }
//=====================================================================================
    public static GameObject CreatePanel(string name,float width,float height,Vector3 position,bool fCollider,bool fStatic)
    {
        // depth is used only for the collider's z size; the mesh itself is flat.
        float depth = 0.1f; //0.1 - 0.05 to 0.05   
        // The fixed scale leaves x and y at 1, so width and height are world units. Only z is
        // squashed, which makes the collider 0.1*0.1 = 0.01 deep in the world.
        Vector3 scale = new Vector3(1,1,0.1f);
// https://docs.unity3d.com/ScriptReference/Vector3-ctor.html public Vector3(float x,float y,float z);
        float halfWidth = 0.5f;
        float halfHeight = 0.5f;
        Vector3[] lstVertex3D = new Vector3[4];
        Vector2[] lstVertexUV = new Vector2[4];
        int[] lstTriangle     = new int[6];
        //A textured plane
        lstVertex3D[0].x = -halfWidth;// Vertex (-x,-y)
        lstVertex3D[0].y = -halfHeight;
        lstVertex3D[1].x = -halfWidth + width;   // Vertex +x
        lstVertex3D[1].y = -halfHeight;
        lstVertex3D[2].x = -halfWidth;// Vertex +y
        lstVertex3D[2].y = -halfHeight + height;
        lstVertex3D[3].x = -halfWidth + width;   // Vertex +x+y
        lstVertex3D[3].y = -halfHeight + height;
        //A textured cloth
        lstVertexUV[0].x = 0;// Texture coordinates bottom left.
        lstVertexUV[0].y = 0;
        lstVertexUV[1].x = 1;// Bottom right.
        lstVertexUV[1].y = 0;
        lstVertexUV[2].x = 0;// Top left.
        lstVertexUV[2].y = 1;
        lstVertexUV[3].x = 1;// Top right.
        lstVertexUV[3].y = 1;
        //Triangles of a plane
        lstTriangle[0] = 3;
        lstTriangle[1] = 1;
        lstTriangle[2] = 2;
        //Triangles of a plane
        lstTriangle[3] = 2;
        lstTriangle[4] = 1;
        lstTriangle[5] = 0;
        // Each panel gets its own Mesh, which DestroyGameObject later frees explicitly.
        Mesh meshLocal = new Mesh();// http://docs.unity3d.com/ScriptReference/Mesh-ctor.html
        meshLocal.vertices = lstVertex3D;// https://docs.unity3d.com/ScriptReference/Mesh-vertices.html
        meshLocal.uv = lstVertexUV;// https://docs.unity3d.com/ScriptReference/Mesh-uv.html
        meshLocal.triangles = lstTriangle;// https://docs.unity3d.com/ScriptReference/Mesh-triangles.html
        meshLocal.RecalculateNormals();// https://docs.unity3d.com/ScriptReference/Mesh.RecalculateNormals.html
        GameObject goLocal = new GameObject(name);//https://docs.unity3d.com/ScriptReference/GameObject-ctor.html
        Transform transformGO         = goLocal.GetComponent<Transform>();// https://docs.unity3d.com/ScriptReference/GameObject.GetComponent.html
        transformGO.position          = position;
        transformGO.localScale        = scale;
        goLocal.isStatic                 = fStatic;// The object will be a part of collision systems.  + positions not recalculate
        // The collider is added only on request; AddPanel passes false, so panels made through it
        // have no collider.
        if(fCollider==true)
        {
            BoxCollider colliderGO     = goLocal.AddComponent<BoxCollider>();// http://docs.unity3d.com/ScriptReference/BoxCollider.html
            colliderGO.size            = new Vector3(width, height, depth);
        }
        MeshFilter meshFilterLocal    = goLocal.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh    = meshLocal;
        MeshRenderer rendererGO       = goLocal.AddComponent<MeshRenderer>();
        // The material colour is always ColorCloud and is not a parameter. AddPanel does not store
        // it either, so RestoreGO rebuilds panels with the same fixed colour.
        rendererGO.material           = new Material(shaderSelfIllumin_VertexLit);// http://docs.unity3d.com/ScriptReference/Material-ctor.html
        rendererGO.material.color     = ColorCloud;// http://docs.unity3d.com/ScriptReference/Renderer-material.html
        return goLocal;
    }
//=====================================Text===========================================
//Just like any other game object you can control visibility, rotation and change parent.
//https://docs.unity3d.com/Manual/class-Mesh.html
//http://docs.unity3d.com/ScriptReference/TextMesh-fontSize.html
//font size the font size to use (for dynamic fonts)
//color the color of the rendered text
    public static GameObject CreateText3D(string name,string text,Color32 color,int fontSize, Vector3 position,Vector3 scale,bool fCollider=false, bool fStatic=false)
    {
        // A text object has no custom mesh; it is a new GameObject named after the name argument,
        // placed and scaled before the TextMesh is added.
        GameObject go = new GameObject(name);//https://docs.unity3d.com/ScriptReference/GameObject-ctor.html
        go.transform.position = position;
        go.transform.localScale = scale;
        // TextMesh needs a MeshRenderer to be drawn, and Unity adds one along with it, which is
        // why no renderer is added here.
        TextMesh tmLocal = go.AddComponent<TextMesh>();// https://docs.unity3d.com/ScriptReference/Component.AddComponent.html
        tmLocal.text = text;
        tmLocal.color = color;
        tmLocal.fontSize = fontSize;// http://docs.unity3d.com/ScriptReference/TextMesh-fontSize.html
        tmLocal.fontStyle = UnityEngine.FontStyle.Normal;
        // The built-in Arial font is fetched on every call rather than cached.
        tmLocal.font = Resources.GetBuiltinResource<Font>("Arial.ttf");// https://docs.unity3d.com/ScriptReference/Resources.GetBuiltinResource.html
        if(fCollider==true)
        {
            // A BoxCollider added to an object that already renders takes that object's bounds as
            // its size. Here only z is overwritten with 0.1, so the clickable area follows the
            // text's width and height.
            BoxCollider colliderGO = go.AddComponent<BoxCollider>();
            Vector3 sizeGO = colliderGO.size;
            sizeGO.z = 0.1f;
            colliderGO.size = sizeGO;
        }
        // isStatic is set last, after any collider exists, from the fStatic argument that the Add
        // methods always pass as true.
        go.isStatic = fStatic;
        return go;
    }
//=====================================MatrixDynamicsPlane===========================================
    public static GameObject CreatePlane(string name,Color32 color,Shader shader,float width,float height,Vector3 position,bool fCollider, bool fStatic)
    {        
        // Unlike CreatePanel, the half sizes here scale with the arguments, so the quad is centred
        // on position. With width 2 and height 1 the corners are (-1,-0.5), (1,-0.5), (-1,0.5) and
        // (1,0.5).
        float halfWidth = 0.5f * width;
        float halfHeight = 0.5f * height;
        Vector3[] lstVertex3D = new Vector3[4];
        Vector2[] lstVertexUV = new Vector2[4];
        int[] lstTriangle     = new int[6];
        //A textured plane
        lstVertex3D[0].x = -halfWidth;// Vertex (-x,-y)
        lstVertex3D[0].y = -halfHeight;
        // The other three vertices are built from vertex 0 plus width or height, so the quad spans
        // exactly width by height.
        lstVertex3D[1].x = lstVertex3D[0].x + width;   // Vertex +x
        lstVertex3D[1].y = lstVertex3D[0].y;
        lstVertex3D[2].x = lstVertex3D[0].x ;// Vertex +y
        lstVertex3D[2].y = lstVertex3D[0].y + height;
        lstVertex3D[3].x = lstVertex3D[0].x + width ;   // Vertex +x+y
        lstVertex3D[3].y = lstVertex3D[0].y + height;
        //A textured cloth
        lstVertexUV[0].x = 0;// Texture coordinates bottom left.
        lstVertexUV[0].y = 0;
        lstVertexUV[1].x = 1;// Bottom right.
        lstVertexUV[1].y = 0;
        lstVertexUV[2].x = 0;// Top left.
        lstVertexUV[2].y = 1;
        lstVertexUV[3].x = 1;// Top right.
        lstVertexUV[3].y = 1;
        //Triangles of a plane
        lstTriangle[0] = 3;
        lstTriangle[1] = 1;
        lstTriangle[2] = 2;
        //Triangles of a plane
        lstTriangle[3] = 2;
        lstTriangle[4] = 1;
        lstTriangle[5] = 0;
        Mesh meshLocal = new Mesh();// http://docs.unity3d.com/ScriptReference/Mesh-ctor.html
        meshLocal.vertices = lstVertex3D;// https://docs.unity3d.com/ScriptReference/Mesh-vertices.html
        meshLocal.uv = lstVertexUV;// https://docs.unity3d.com/ScriptReference/Mesh-uv.html
        meshLocal.triangles = lstTriangle;// https://docs.unity3d.com/ScriptReference/Mesh-triangles.html
        meshLocal.RecalculateNormals();// https://docs.unity3d.com/ScriptReference/Mesh.RecalculateNormals.html
        GameObject goLocal = new GameObject(name);//https://docs.unity3d.com/ScriptReference/GameObject-ctor.html
        Transform transformGO         = goLocal.GetComponent<Transform>();// https://docs.unity3d.com/ScriptReference/GameObject.GetComponent.html
        // No localScale is set, so it stays 1 and width and height are world units; this is what
        // lets AddMatrixLink place cells edge to edge.
        transformGO.position          = position;
        goLocal.isStatic                 = fStatic;// The object will be a part of collision systems.  + positions not recalculate
        if(fCollider==true)
        {
            BoxCollider colliderGO     = goLocal.AddComponent<BoxCollider>();// http://docs.unity3d.com/ScriptReference/BoxCollider.html
            // This overload gives the collider a depth of 1; the two image overloads use 0.1.
            colliderGO.size            = new Vector3(width, height, 1);
        }
        MeshFilter meshFilterLocal    = goLocal.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh    = meshLocal;
        MeshRenderer rendererGO       = goLocal.AddComponent<MeshRenderer>();
        // The shader comes from the caller; the Add methods pass one of the two static shaders,
        // which must already be non-null.
        rendererGO.material           = new Material(shader);// http://docs.unity3d.com/ScriptReference/Material-ctor.html
        rendererGO.material.color     = color;// http://docs.unity3d.com/ScriptReference/Renderer-material.html
        return goLocal;
    }
//=====================================Image===========================================
    public static GameObject CreatePlane(string name,string nameImage,Shader shader,float width,float height,Vector3 position,bool fCollider, bool fStatic)
    {
        // The geometry is the same centred quad as in the colour overload; only the material setup
        // differs.
        float halfWidth = 0.5f * width;
        float halfHeight = 0.5f * height;
        Vector3[] lstVertex3D = new Vector3[4];
        Vector2[] lstVertexUV = new Vector2[4];
        int[] lstTriangle = new int[6];
        //A textured plane
        lstVertex3D[0].x = -halfWidth;// Vertex (-x,-y)
        lstVertex3D[0].y = -halfHeight;
        lstVertex3D[1].x = lstVertex3D[0].x + width; // Vertex +x
        lstVertex3D[1].y = lstVertex3D[0].y;
        lstVertex3D[2].x = lstVertex3D[0].x;// Vertex +y
        lstVertex3D[2].y = lstVertex3D[0].y + height;
        lstVertex3D[3].x = lstVertex3D[0].x + width; // Vertex +x+y
        lstVertex3D[3].y = lstVertex3D[0].y + height;
        //A textured cloth
        lstVertexUV[0].x = 0;// Texture coordinates bottom left.
        lstVertexUV[0].y = 0;
        lstVertexUV[1].x = 1;// Bottom right.
        lstVertexUV[1].y = 0;
        lstVertexUV[2].x = 0;// Top left.
        lstVertexUV[2].y = 1;
        lstVertexUV[3].x = 1;// Top right.
        lstVertexUV[3].y = 1;
        //Triangles of a plane
        lstTriangle[0] = 3;
        lstTriangle[1] = 1;
        lstTriangle[2] = 2;
        //Triangles of a plane
        lstTriangle[3] = 2;
        lstTriangle[4] = 1;
        lstTriangle[5] = 0;
        Mesh meshLocal = new Mesh();// http://docs.unity3d.com/ScriptReference/Mesh-ctor.html
        meshLocal.vertices = lstVertex3D;// https://docs.unity3d.com/ScriptReference/Mesh-vertices.html
        meshLocal.uv = lstVertexUV;// https://docs.unity3d.com/ScriptReference/Mesh-uv.html
        meshLocal.triangles = lstTriangle;// https://docs.unity3d.com/ScriptReference/Mesh-triangles.html
        meshLocal.RecalculateNormals();// https://docs.unity3d.com/ScriptReference/Mesh.RecalculateNormals.html
        GameObject goLocal = new GameObject(name);//https://docs.unity3d.com/ScriptReference/GameObject-ctor.html
        Transform transformGO         = goLocal.GetComponent<Transform>();// https://docs.unity3d.com/ScriptReference/GameObject.GetComponent.html
        // Position is in world units and scale stays at 1, as in the colour overload.
        transformGO.position          = position;
        goLocal.isStatic                 = fStatic;// The object will be a part of collision systems.  + positions not recalculate
        if(fCollider==true)
        {
            BoxCollider colliderGO     = goLocal.AddComponent<BoxCollider>();// http://docs.unity3d.com/ScriptReference/BoxCollider.html
            // When fCollider is true, the collider matches the quad's width and height and is 0.1
            // deep.
            colliderGO.size            = new Vector3(width, height, 0.1f);
        }
        MeshFilter meshFilterLocal    = goLocal.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh    = meshLocal;
        MeshRenderer rendererGO       = goLocal.AddComponent<MeshRenderer>();
        //https://docs.unity3d.com/ScriptReference/Shader.Find.html
        rendererGO.material           = new Material(shader);// http://docs.unity3d.com/ScriptReference/Material-ctor.html
//==============================================
Texture2D txt2DR = new Texture2D(0, 0);
// Contains tests anywhere in the string, and Replace strips every "Gtk:" occurrence. For example,
// "Gtk:abc" sends "abc" to TORRORIO.GetImageGtk, while a name with no prefix, such as
// "ret_over.png", goes with the shared rcc to TORRORIO.GetImageRCC.
if(nameImage.Contains("Gtk:"))
{
  // Whatever bytes are returned are decoded by LoadImage, which resizes the 0x0 texture to the
  // image's own dimensions.
  txt2DR.LoadImage(TORRORIO.GetImageGtk(nameImage.Replace("Gtk:","")));
}
else
{
  // This branch passes the static rcc, so rcc must be assigned before any image plane without the
  // prefix is created.
  txt2DR.LoadImage(TORRORIO.GetImageRCC(nameImage,rcc));
}
//==============================================
        //https://docs.unity3d.com/ScriptReference/Material-mainTexture.html
        rendererGO.material.mainTexture = txt2DR;
        // No colour is set on this material, so the texture shows under the material's default
        // colour; only the byte-array overload applies a tint.
        return goLocal;
    }
//=====================================Image===========================================
    public static GameObject CreatePlane(string name,byte[] image,Color32 color,Shader shader,float width,float height,Vector3 position,bool fCollider, bool fStatic)
    {
        // The quad is again centred, with the same vertex, UV and triangle layout as the other
        // CreatePlane overloads.
        float halfWidth = 0.5f * width;
        float halfHeight = 0.5f * height;
        Vector3[] lstVertex3D = new Vector3[4];
        Vector2[] lstVertexUV = new Vector2[4];
        int[] lstTriangle = new int[6];        
        lstVertex3D[0].x = -halfWidth;// Vertex (-x,-y)
        lstVertex3D[0].y = -halfHeight;
        lstVertex3D[1].x = lstVertex3D[0].x + width; // Vertex +x
        lstVertex3D[1].y = lstVertex3D[0].y;
        lstVertex3D[2].x = lstVertex3D[0].x;// Vertex +y
        lstVertex3D[2].y = lstVertex3D[0].y + height;
        lstVertex3D[3].x = lstVertex3D[0].x + width; // Vertex +x+y
        lstVertex3D[3].y = lstVertex3D[0].y + height;
        //A textured cloth
        lstVertexUV[0].x = 0;// Texture coordinates bottom left.
        lstVertexUV[0].y = 0;
        lstVertexUV[1].x = 1;// Bottom right.
        lstVertexUV[1].y = 0;
        lstVertexUV[2].x = 0;// Top left.
        lstVertexUV[2].y = 1;
        lstVertexUV[3].x = 1;// Top right.
        lstVertexUV[3].y = 1;
        //Triangles of a plane
        lstTriangle[0] = 3;
        lstTriangle[1] = 1;
        lstTriangle[2] = 2;
        //Triangles of a plane
        lstTriangle[3] = 2;
        lstTriangle[4] = 1;
        lstTriangle[5] = 0;
        Mesh meshLocal = new Mesh();// http://docs.unity3d.com/ScriptReference/Mesh-ctor.html
        meshLocal.vertices = lstVertex3D;// https://docs.unity3d.com/ScriptReference/Mesh-vertices.html
        meshLocal.uv = lstVertexUV;// https://docs.unity3d.com/ScriptReference/Mesh-uv.html
        meshLocal.triangles = lstTriangle;// https://docs.unity3d.com/ScriptReference/Mesh-triangles.html
        meshLocal.RecalculateNormals();// https://docs.unity3d.com/ScriptReference/Mesh.RecalculateNormals.html
        GameObject goLocal = new GameObject(name);//https://docs.unity3d.com/ScriptReference/GameObject-ctor.html
        Transform transformGO         = goLocal.GetComponent<Transform>();// https://docs.unity3d.com/ScriptReference/GameObject.GetComponent.html
        transformGO.position          = position;
        // fStatic is applied before the components are added, as in the other overloads.
        goLocal.isStatic                 = fStatic;// The object will be a part of collision systems.  + positions not recalculate
        if(fCollider==true)
        {
            BoxCollider colliderGO     = goLocal.AddComponent<BoxCollider>();// http://docs.unity3d.com/ScriptReference/BoxCollider.html
            // When fCollider is true, the box is width by height by 0.1, matching the name-based
            // image overload.
            colliderGO.size            = new Vector3(width, height, 0.1f);
        }
        MeshFilter meshFilterLocal    = goLocal.AddComponent<MeshFilter>();
        meshFilterLocal.sharedMesh    = meshLocal;
        MeshRenderer rendererGO       = goLocal.AddComponent<MeshRenderer>();
        //https://docs.unity3d.com/ScriptReference/Shader.Find.html
        rendererGO.material           = new Material(shader);// http://docs.unity3d.com/ScriptReference/Material-ctor.html
        //https://docs.unity3d.com/ScriptReference/Texture2D.html
        Texture2D txt2DR = new Texture2D(0, 0);        
        // The bytes are decoded straight from the argument with no lookup; the same array is what
        // AddKey stores in the descriptor, so a restore decodes identical data.
        txt2DR.LoadImage(image);
        //https://docs.unity3d.com/ScriptReference/Material-mainTexture.html
        rendererGO.material.mainTexture = txt2DR;
        //http://docs.unity3d.com/ScriptReference/Renderer-material.html
        rendererGO.material.color = color;
        // The colour is set after the texture, so it tints the image; the keys pass
        // ColorGainsboro, which darkens the texture slightly.
        return goLocal;
    }
//=====================================Panel===========================================
    public static List<AC> AddPanel(string name,float width,float height,Vector3 position,string key)
    { 
      // Each Add method returns a fresh list holding only the records it just made. The same
      // records are also assigned through CLstGO.C, which is where FindGO and the other lookups
      // search for them.
      List<AC> lstLocal = new List<AC>(); 
      // Panels are created without a collider and as static, and the descriptor below writes those
      // two choices as "false" and "true".
      GameObject go = CreatePanel(name,width,height,position,false,true);
      // RestoreGO reads t to choose the rebuild path and parses l back into width and height. It
      // turns any n or k other than "false" into true for the collider and static flags, and
      // fetches the position by its tag. For example, width 1.5 and height 0.8 give "1.5x0.8".
      AC goData = new AC{text=name,t="Panel",n="false",k="true",l=(width.ToString()+"x"+height.ToString()),C=new AC{t="position",Link=position}};
      // The outer record carries the caller's key in k for the mask-based methods and the live
      // object in Link. The descriptor goes inside A, where RestoreGO looks for it first.
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,A=new AC.AA{C=goData}});
      return lstLocal;
    }
//=====================================Text===========================================
      public static Vector3 scaleText3D = new Vector3(0.2f,0.2f,0.1f);

    /// <summary>
    /// Builds one 3D text object with no collider and registers it with a descriptor from which
    /// RestoreGO can rebuild the text, colour, size, position and scale.
    /// </summary>
    public static List<AC> AddText(string name,string text,Color32 color,int fontSize,Vector3 position,string key)
    { 
      List<AC> lstLocal = new List<AC>(); 
      // Every text object from these methods uses scaleText3D, 0.2 by 0.2 by 0.1, so fontSize and
      // that scale together set the visible size.
      GameObject go = CreateText3D(name,text,color,fontSize,position,scaleText3D,false,true);
      // l holds the font size as a string, which RestoreGO reads back with Convert.ToInt32;
      // fontSize 40 becomes "40" and then 40 again. The text is passed through AC.ToBA into b, and
      // RestoreGO passes b through AC.ToStr to get it back.
      AC goData = new AC{text=name,t="Text",n="false",k="true",l=fontSize.ToString(),b=AC.ToBA(text)};
      // RestoreGO asks goData.Content for "color", "position" and "scale", the t values given
      // here, so these tags must stay in step with it.
      goData.C = new AC{t="color",Link=color};
      goData.C = new AC{t="position",Link=position};
      // Vector3 is a struct, so the scale stored here is a copy; changing scaleText3D later
      // affects only text created afterwards, not restores of this one.
      goData.C = new AC{t="scale",Link=scaleText3D};
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,A=new AC.AA{C=goData}});
      return lstLocal;
    }

    /// <summary>
    /// Same as AddText, except that the text gets a collider and the outer record carries the link
    /// string in l.
    /// </summary>
    public static List<AC> AddTextLink(string name,string text,Color32 color,int fontSize,Vector3 position,string link,string key)
    { 
      List<AC> lstLocal = new List<AC>(); 
      GameObject go = CreateText3D(name,text,color,fontSize,position,scaleText3D,true,true);
      // n is "true" here, so RestoreGO rebuilds this text with its collider.
      AC goData = new AC{text=name,t="Text",n="true",k="true",l=fontSize.ToString(),b=AC.ToBA(text)};
      goData.C = new AC{t="color",Link=color};
      goData.C = new AC{t="position",Link=position};
      goData.C = new AC{t="scale",Link=scaleText3D};
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,l=link,A=new AC.AA{C=goData}});
      return lstLocal;
    }

    /// <summary>
    /// Adds clickable text and, when underline is not null, a second text object named name+"_"
    /// drawn at the same position in the same colour and size.
    /// </summary>
    public static List<AC> AddTextUnderlineLink(string name,string text,string underline,Color32 color,int fontSize,Vector3 position,string link,string key)
    { 
      List<AC> lstLocal = new List<AC>(); 
      GameObject go = CreateText3D(name,text,color,fontSize,position,scaleText3D,true,true);
      AC goData = new AC{text=name,t="Text",n="true",k="true",l=fontSize.ToString(),b=AC.ToBA(text)};
      goData.C = new AC{t="color",Link=color};
      goData.C = new AC{t="position",Link=position};
      goData.C = new AC{t="scale",Link=scaleText3D};
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,l=link,A=new AC.AA{C=goData}});
      // A null underline skips the second object, and the returned list then holds only one
      // record.
      if(underline!=null)
      {
        // The underline text has no collider, so clicks can only land on the main text's collider,
        // and its record carries no link.
        GameObject goUnderline = CreateText3D(name+"_",underline,color,fontSize,position,scaleText3D,false,true);
        AC goDataUnderline = new AC{text=name+"_",t="Text",n="false",k="true",l=fontSize.ToString(),b=AC.ToBA(underline)};
        goDataUnderline.C = new AC{t="color",Link=color};
        goDataUnderline.C = new AC{t="position",Link=position};
        goDataUnderline.C = new AC{t="scale",Link=scaleText3D};
        lstLocal.Add(CLstGO.C = new AC{text=name+"_",t="GO",k=key,Link=goUnderline,A=new AC.AA{C=goDataUnderline}});
      }
      return lstLocal;
    }

    /// <summary>
    /// Same as the previous overload, but par is also written into n of the main record; the
    /// underline record does not receive it.
    /// </summary>
    public static List<AC> AddTextUnderlineLink(string name,string text,string underline,Color32 color,int fontSize,Vector3 position,string link,string par,string key)
    { 
      List<AC> lstLocal = new List<AC>(); 
      GameObject go = CreateText3D(name,text,color,fontSize,position,scaleText3D,true,true);
      AC goData = new AC{text=name,t="Text",n="true",k="true",l=fontSize.ToString(),b=AC.ToBA(text)};
      goData.C = new AC{t="color",Link=color};
      goData.C = new AC{t="position",Link=position};
      goData.C = new AC{t="scale",Link=scaleText3D};
      // The n on the outer record holds par, whereas the n on the descriptor still holds the
      // collider flag that RestoreGO reads.
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,n = par,l=link,A=new AC.AA{C=goData}});
      if(underline!=null)
      {
        GameObject goUnderline = CreateText3D(name+"_",underline,color,fontSize,position,scaleText3D,false,true);
        AC goDataUnderline = new AC{text=name+"_",t="Text",n="false",k="true",l=fontSize.ToString(),b=AC.ToBA(underline)};
        goDataUnderline.C = new AC{t="color",Link=color};
        goDataUnderline.C = new AC{t="position",Link=position};
        goDataUnderline.C = new AC{t="scale",Link=scaleText3D};
        lstLocal.Add(CLstGO.C = new AC{text=name+"_",t="GO",k=key,Link=goUnderline,A=new AC.AA{C=goDataUnderline}});
      }
      return lstLocal;
    }
//=====================================Image===========================================
    public static List<AC> AddImage(string name,string nameImage,float width,float height,Vector3 position,string key)
    { 
      // Image records differ from text records in that b holds the image name, not its pixels, so
      // RestoreGO fetches the image again by name, "Gtk:" prefix included.
      List<AC> lstLocal = new List<AC>();
      // Plain images get no collider; AddImageLink is the variant that adds one.
      GameObject go = CreatePlane(name,nameImage,shaderSelfIllumin_VertexLit,width,height,position,false,true);
      // l is "WxH" using the current culture's float format, and RestoreGO parses it with
      // Convert.ToSingle, also culture-dependent. For example, 0.5 by 0.25 gives "0.5x0.25", which
      // Split('x') turns back into 0.5 and 0.25.
      AC goData = new AC{text=name,t="Image",n="false",k="true",l=(width.ToString()+"x"+height.ToString()),b=AC.ToBA(nameImage)};
      goData.C = new AC{t="position",Link=position};
      // The shader object itself is stored so that the restore uses the same one even if the
      // static field changes later.
      goData.C = new AC{t="shader",Link=shaderSelfIllumin_VertexLit};
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,A=new AC.AA{C=goData}});
      return lstLocal;
    }

    /// <summary>
    /// Same as AddImage, but with a collider and the link string on the outer record.
    /// </summary>
    public static List<AC> AddImageLink(string name,string nameImage,float width,float height,Vector3 position,string link,string key)
    { 
      List<AC> lstLocal = new List<AC>();
      GameObject go = CreatePlane(name,nameImage,shaderSelfIllumin_VertexLit,width,height,position,true,true);      
      AC goData = new AC{text=name,t="Image",n="true",k="true",l=(width.ToString()+"x"+height.ToString()),b=AC.ToBA(nameImage)};
      goData.C = new AC{t="position",Link=position};
      goData.C = new AC{t="shader",Link=shaderSelfIllumin_VertexLit};
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,l=link,A=new AC.AA{C=goData}});
      return lstLocal;
    }

    /// <summary>
    /// Registers up to three objects in this order: the clickable text, the optional underline and
    /// the clickable image. Text and image are placed independently, at position and positionImage.
    /// </summary>
    public static List<AC> AddImageTextUnderlineLink(string name,string nameImage,string text,string underline,Color32 color,int fontSize,
    float width,float height,Vector3 positionImage,Vector3 position,string link,string key)
    {
      List<AC> lstLocal = new List<AC>();
      //=============Text=====================
      GameObject goText = CreateText3D(name,text,color,fontSize,position,scaleText3D,true,true);
      AC goDataText = new AC{text=name,t="Text",n="true",k="true",l=fontSize.ToString(),b=AC.ToBA(text)};
      goDataText.C = new AC{t="color",Link=color};
      goDataText.C = new AC{t="position",Link=position};
      goDataText.C = new AC{t="scale",Link=scaleText3D};
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=goText,l=link,A=new AC.AA{C=goDataText}});
      if(underline!=null)
      {
        GameObject goUnderline = CreateText3D(name+"_",underline,color,fontSize,position,scaleText3D,false,true);
        AC goDataUnderline = new AC{text=name+"_",t="Text",n="false",k="true",l=fontSize.ToString(),b=AC.ToBA(underline)};
        goDataUnderline.C = new AC{t="color",Link=color};
        goDataUnderline.C = new AC{t="position",Link=position};
        goDataUnderline.C = new AC{t="scale",Link=scaleText3D};
        lstLocal.Add(CLstGO.C = new AC{text=name+"_",t="GO",k=key,Link=goUnderline,A=new AC.AA{C=goDataUnderline}});
      }
      //=============image=====================
      GameObject go = CreatePlane("image"+name,nameImage,shaderSelfIllumin_VertexLit,width,height,positionImage,true,true);      
      // Both the image and the text carry the same link, so a click on either one leads to the
      // same target.
      AC goData = new AC{text="image"+name,t="Image",n="true",k="true",l=(width.ToString()+"x"+height.ToString()),b=AC.ToBA(nameImage)};
      goData.C = new AC{t="position",Link=positionImage};
      goData.C = new AC{t="shader",Link=shaderSelfIllumin_VertexLit};
      lstLocal.Add(CLstGO.C = new AC{text="image"+name,t="GO",k=key,Link=go,l=link,A=new AC.AA{C=goData}});

      return lstLocal;
    }

    /// <summary>
    /// Same as the previous overload, but par goes only into n of the text record; the image and
    /// underline records do not receive it.
    /// </summary>
    public static List<AC> AddImageTextUnderlineLink(string name,string nameImage,string text,string underline,Color32 color,int fontSize,
    float width,float height,Vector3 positionImage,Vector3 position,string link,string par,string key)
    {
      List<AC> lstLocal = new List<AC>();
      //=============Text=====================
      GameObject goText = CreateText3D(name,text,color,fontSize,position,scaleText3D,true,true);
      AC goDataText = new AC{text=name,t="Text",n="true",k="true",l=fontSize.ToString(),b=AC.ToBA(text)};
      goDataText.C = new AC{t="color",Link=color};
      goDataText.C = new AC{t="position",Link=position};
      goDataText.C = new AC{t="scale",Link=scaleText3D};
      // The n on this outer record is par, distinct from the "true" collider flag stored in the
      // descriptor.
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=goText,n=par,l=link,A=new AC.AA{C=goDataText}});
      if(underline!=null)
      {
        GameObject goUnderline = CreateText3D(name+"_",underline,color,fontSize,position,scaleText3D,false,true);
        AC goDataUnderline = new AC{text=name+"_",t="Text",n="false",k="true",l=fontSize.ToString(),b=AC.ToBA(underline)};
        goDataUnderline.C = new AC{t="color",Link=color};
        goDataUnderline.C = new AC{t="position",Link=position};
        goDataUnderline.C = new AC{t="scale",Link=scaleText3D};
        lstLocal.Add(CLstGO.C = new AC{text=name+"_",t="GO",k=key,Link=goUnderline,A=new AC.AA{C=goDataUnderline}});
      }
      //=============image=====================
      GameObject go = CreatePlane("image"+name,nameImage,shaderSelfIllumin_VertexLit,width,height,positionImage,true,true);
      AC goData = new AC{text="image"+name,t="Image",n="true",k="true",l=(width.ToString()+"x"+height.ToString()),b=AC.ToBA(nameImage)};
      goData.C = new AC{t="position",Link=positionImage};
      goData.C = new AC{t="shader",Link=shaderSelfIllumin_VertexLit};
      lstLocal.Add(CLstGO.C = new AC{text="image"+name,t="GO",k=key,Link=go,l=link,A=new AC.AA{C=goData}});

      return lstLocal;
    }

    /// <summary>
    /// This overload attaches Cpar to the text and image records inside a new AC.AR assigned to R;
    /// the underline record gets none.
    /// </summary>
    public static List<AC> AddImageTextUnderlineLink(string name,string nameImage,string text,string underline,Color32 color,int fontSize,
    float width,float height,Vector3 positionImage,Vector3 position,string link,AC Cpar,string key)
    {
      List<AC> lstLocal = new List<AC>();
      //=============Text=====================
      GameObject goText = CreateText3D(name,text,color,fontSize,position,scaleText3D,true,true);
      AC goDataText = new AC{text=name,t="Text",n="true",k="true",l=fontSize.ToString(),b=AC.ToBA(text)};
      goDataText.C = new AC{t="color",Link=color};
      goDataText.C = new AC{t="position",Link=position};
      goDataText.C = new AC{t="scale",Link=scaleText3D};
      // Cpar is placed through R, leaving n on this record unset.
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=goText,l=link,R=new AC.AR{C=Cpar},A=new AC.AA{C=goDataText}});
      if(underline!=null)
      {
        GameObject goUnderline = CreateText3D(name+"_",underline,color,fontSize,position,scaleText3D,false,true);
        AC goDataUnderline = new AC{text=name+"_",t="Text",n="false",k="true",l=fontSize.ToString(),b=AC.ToBA(underline)};
        goDataUnderline.C = new AC{t="color",Link=color};
        goDataUnderline.C = new AC{t="position",Link=position};
        goDataUnderline.C = new AC{t="scale",Link=scaleText3D};
        lstLocal.Add(CLstGO.C = new AC{text=name+"_",t="GO",k=key,Link=goUnderline,A=new AC.AA{C=goDataUnderline}});
      }
      //=============image=====================
      GameObject go = CreatePlane("image"+name,nameImage,shaderSelfIllumin_VertexLit,width,height,positionImage,true,true);
      AC goData = new AC{text="image"+name,t="Image",n="true",k="true",l=(width.ToString()+"x"+height.ToString()),b=AC.ToBA(nameImage)};
      goData.C = new AC{t="position",Link=positionImage};
      goData.C = new AC{t="shader",Link=shaderSelfIllumin_VertexLit};
      // The image record gets its own AC.AR wrapping the same Cpar object as the text record.
      lstLocal.Add(CLstGO.C = new AC{text="image"+name,t="GO",k=key,Link=go,l=link,R=new AC.AR{C=Cpar},A=new AC.AA{C=goData}});
      return lstLocal;
    }
//=====================================MatrixBlue===========================================
    public static List<AC> AddPlane(string name,Color32 color,float width,float height,Vector3 position,string key)
    {
      // A plain colour quad that is centred on position, uses the Diffuse shader and has no
      // collider.
      List<AC> lstLocal = new List<AC>();
      GameObject go = CreatePlane(name,color,shaderSelfIllumin_Diffuse,width,height,position,false,true);
      // Plane descriptors have no b; the colour, position and shader entries below are all
      // RestoreGO needs besides the size string.
      AC goData = new AC{text=name,t="Plane",n="false",k="true",l=(width.ToString()+"x"+height.ToString())};
      goData.C = new AC{t="position",Link=position};
      goData.C = new AC{t="color",Link=color};
      goData.C = new AC{t="shader",Link=shaderSelfIllumin_Diffuse};
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,A=new AC.AA{C=goData}});      
      return lstLocal;
    }

    /// <summary>
    /// Same as AddPlane, but with a collider one unit deep and the link string on the outer record.
    /// </summary>
    public static List<AC> AddPlaneLink(string name,Color32 color,float width,float height,Vector3 position,string link,string key)
    {
      List<AC> lstLocal = new List<AC>();
      GameObject go = CreatePlane(name,color,shaderSelfIllumin_Diffuse,width,height,position,true,true);
      AC goData = new AC{text=name,t="Plane",n="true",k="true",l=(width.ToString()+"x"+height.ToString())};
      goData.C = new AC{t="position",Link=position};
      goData.C = new AC{t="color",Link=color};
      goData.C = new AC{t="shader",Link=shaderSelfIllumin_Diffuse};
      lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,l=link,A=new AC.AA{C=goData}});      
      return lstLocal;
    }
//=============================Back========================
    public static List<AC> Back(string name,string link,Vector3 position,string key)
    {
      // A back button is a 0.5 by 0.5 clickable image of "ret_over.png", fetched through rcc
      // because the name lacks the "Gtk:" prefix.
      List<AC> lstLocal = new List<AC>();
      lstLocal.AddRange(AddImageLink(name,"ret_over.png",0.5f,0.5f,position,link,key));
      return lstLocal;
    }
//======================Key==================================================
    public static List<AC> AddKey(string name,byte[] image,Vector3 position,string link,string key)
    {
        // Keys are always 0.4 by 0.4 world units, and that size goes into l as "0.4x0.4".
        float width  = 0.4f;
        float height = 0.4f;        
        List<AC> lstLocal = new List<AC>();
        // The image comes as bytes and is tinted with ColorGainsboro under the Diffuse shader.
        GameObject go = CreatePlane(name,image,ColorGainsboro,shaderSelfIllumin_Diffuse,width,height,position,true,true);
        // The tag "ImageBA" makes RestoreGO decode b as raw image bytes, unlike "Image", whose b
        // holds a name; the array is stored as passed.
        AC goData = new AC{text=name,t="ImageBA",n="true",k="true",l=(width.ToString()+"x"+height.ToString()),b=image};
        goData.C = new AC{t="position",Link=position};
        goData.C = new AC{t="shader",Link=shaderSelfIllumin_Diffuse};
        goData.C = new AC{t="color",Link=ColorGainsboro};
        lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,l=link,A=new AC.AA{C=goData}});
      return lstLocal;
    }

    /// <summary>
    /// Identical to AddKey except that the VertexLit shader is used and stored in the descriptor.
    /// </summary>
    public static List<AC> AddKeyVertexLit(string name,byte[] image,Vector3 position,string link,string key)
    {
        float width  = 0.4f;
        float height = 0.4f;
        List<AC> lstLocal = new List<AC>();
        GameObject go = CreatePlane(name,image,ColorGainsboro,shaderSelfIllumin_VertexLit,width,height,position,true,true);
        AC goData = new AC{text=name,t="ImageBA",n="true",k="true",l=(width.ToString()+"x"+height.ToString()),b=image};
        goData.C = new AC{t="position",Link=position};
        goData.C = new AC{t="shader",Link=shaderSelfIllumin_VertexLit};
        goData.C = new AC{t="color",Link=ColorGainsboro};
        lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,l=link,A=new AC.AA{C=goData}});
      return lstLocal;
    }

    /// <summary>
    /// Same as AddKey, with par written into n of the outer record.
    /// </summary>
    public static List<AC> AddKey(string name,byte[] image,Vector3 position,string link,string par,string key)
    {
        float width  = 0.4f;
        float height = 0.4f;
        List<AC> lstLocal = new List<AC>();
        GameObject go = CreatePlane(name,image,ColorGainsboro,shaderSelfIllumin_Diffuse,width,height,position,true,true);
        AC goData = new AC{text=name,t="ImageBA",n="true",k="true",l=(width.ToString()+"x"+height.ToString()),b=image};
        goData.C = new AC{t="position",Link=position};
        goData.C = new AC{t="shader",Link=shaderSelfIllumin_Diffuse};
        goData.C = new AC{t="color",Link=ColorGainsboro};
        lstLocal.Add(CLstGO.C = new AC{text=name,t="GO",k=key,Link=go,l=link,n=par,A=new AC.AA{C=goData}});
      return lstLocal;
    }
//=======================matrix=================================================
    public static List<AC> AddMatrixLink(string name,int column,int row, Color32 color, Vector3 position, float width, float height,string link,string key)
    { 
      List<AC> lstLocal = new List<AC>();
      // ih always equals irow and wh always equals icolumn; the second counter in each loop only
      // feeds the names, links and offsets.
      for (int irow=0,ih=0; irow < row; irow++,ih++)
      {
        // Rows step down in y, because the offset is subtracted below, while columns step right in
        // x.
        float offsetHeight = height * ih;
        for (int icolumn=0,wh=0; icolumn < column; icolumn++,wh++)
        {
          float offsetWidth = width * wh;
          // With 2 columns, 2 rows, width and height 0.5, and position (0,0,z), the cell centres
          // are (0,0), (0.5,0), (0,-0.5) and (0.5,-0.5). They are named name+"00", name+"10",
          // name+"01" and name+"11", with links such as link+"1x0", column first.
          lstLocal.AddRange(AddPlaneLink(name+wh.ToString()+ih.ToString(),color,width,height,new Vector3(position.x + offsetWidth, position.y - offsetHeight, position.z),link + wh.ToString() + "x" + ih.ToString(),key));
        }
      }
      return lstLocal;
    }
//=============================line========================
    public static List<AC> AddLineLink(string name, int begin, int end, Color32 color, int fontSize, Vector3 position, float step,string link,string key)
    {
      // Produces one underlined, clickable number for each integer from begin to end inclusive; if
      // begin is greater than end, the list comes back empty.
      List<AC> lstLocal = new List<AC>();
      for (int i = begin; i <= end; i++)
      {
        // x is offset by i*step, not by (i-begin)*step. For example, begin 1, end 3 and step 0.3
        // place the numbers at position.x+0.3, +0.6 and +0.9. Each number is underlined with "_",
        // and its link is link plus the number.
        lstLocal.AddRange(AddTextUnderlineLink(name+i.ToString(),i.ToString(),"_", color, fontSize, new Vector3(position.x + i * step, position.y, position.z), link + i.ToString(),key));
      }
      return lstLocal;
    }
//==========================================Sound=============================================
    public static void CreateSound(string nameSound)
    {
      // The samples come from TORRORIO.GetSoundRCC through the shared rcc; a null result plays
      // nothing.
      float[] Sample = TORRORIO.GetSoundRCC(nameSound,rcc);
      if(Sample!=null)
      {
      // The clip is created as one channel at 44100 samples per second and is not streamed, so
      // every value in Sample is one mono sample.
      AudioClip myClip = AudioClip.Create(nameSound,Sample.Length,1,44100,false);
      //Set the date of the emplary clip
      myClip.SetData(Sample,0);
      // PlayClipAtPoint plays at the world origin, so how loud the sound is depends on how far the
      // audio listener is from that point.
      AudioSource.PlayClipAtPoint(myClip,new Vector3(0,0,0));// AudioSource.PlayClipAtPoint(AudioClip,Vector3), which plays a clip immediately at a point in the game scene:
      // The clip's length is Sample.Length / 44100 seconds; for example, 88200 samples give a
      // 2-second delay before the clip is destroyed.
      UnityEngine.Object.Destroy(myClip,myClip.length);// the clip goes when it has played
      }
    }
//=======================================================================================
    public static AC FindGO(string nameGO)
    {
      // CLstGO is the one static registry that every Add method fills, so this search covers
      // objects from all callers.
      foreach(AC acGO in CLstGO.LstC)
      {
        // Only records whose object is currently live match, so a record closed by CloseGO is not
        // found until RestoreGO sets its Link again; among duplicate names, the first in order
        // wins.
        if(acGO.text == nameGO && acGO.Link != null) return acGO;
      }
      // Returns null when no live record has that name.
      return null;
    }

    /// <summary>
    /// Never returns null: matches are assigned to C on a fresh AC tagged "LstCgo", and a mask that
    /// matches nothing yields that AC with nothing added.
    /// </summary>
    public static AC FindGObyKey(string mask_keyGO)
    {
      AC result = new AC{text=mask_keyGO,t="LstCgo"};
      foreach(AC acGO in CLstGO.LstC)
      {
        if(AC.CompareMask(acGO.k,mask_keyGO))
        {
          result.C = acGO;
        }
      }
      return result;
    }

    /// <summary>
    /// Destroys and removes only the first record whose text equals nameGO; a record whose object
    /// is already closed is still removed. Returning right after Remove means the loop never steps
    /// on after the collection has changed.
    /// </summary>
    public static void DestroyGO(string nameGO)
    {
      foreach(AC acGO in CLstGO.LstC)
      {
        if(acGO.text == nameGO)
        {
          if(acGO.Link!=null)
          {
            DestroyGameObject(acGO.Link as GameObject);
            acGO.Link = null;
          }
          CLstGO.LstC.Remove(acGO);
          return;
        }
      }
    }

    /// <summary>
    /// Works in two passes because removing records while the first foreach is still walking
    /// CLstGO.LstC would change the collection under its enumerator; the matches are collected
    /// first and removed afterwards.
    /// </summary>
    public static void DestroyGObyKey(string mask_keyGO)
    {
      AC lstLocalCGO = new AC();
      foreach(AC acGO in CLstGO.LstC)
      {
        if(AC.CompareMask(acGO.k,mask_keyGO))
        {
          if(acGO.Link!=null)
          {
            DestroyGameObject(acGO.Link as GameObject);
            acGO.Link = null;
          }
           // Each match is assigned to C on the local AC and then read back from its LstC in the
           // second loop.
           lstLocalCGO.C = acGO;
        }
      }
      foreach(AC cGO in lstLocalCGO.LstC)
      {
        CLstGO.LstC.Remove(cGO);
      }
    }

    /// <summary>
    /// Destroys every live object the registry holds and then empties the registry, so nothing
    /// created through the Add methods can be found or restored afterwards.
    /// </summary>
    public static void DestroyLstGO()
    {
        foreach(AC cGO in CLstGO.LstC)
        {
          if(cGO.Link!=null)
          {
            DestroyGameObject(cGO.Link as GameObject);
            cGO.Link = null;
          }
        }
      CLstGO.LstC.Clear();
    }
//=====================================================================================
    public static void RestoreGObyKey(string mask_keyGO)
    {
      // Each record whose key passes AC.CompareMask is rebuilt; it is meant for records that
      // CloseGObyKey has closed, whose descriptors are still in place.
      foreach(AC acGO in CLstGO.LstC)
      {
        if(AC.CompareMask(acGO.k,mask_keyGO))
        {
          RestoreGO(acGO);
        }
      }
    }

    /// <summary>
    /// Rebuilds a record's GameObject from the first descriptor in its A, the one each Add method
    /// placed there, and assigns the new object to Link.
    /// </summary>
    public static void RestoreGO(AC Cgo)
    {
   try{
      // A record with no descriptor, or an empty one, is left unchanged and raises nothing.
      if(Cgo.LstA.Count > 0)
      {
        if(Cgo.LstA[0].LstC.Count > 0)
        {
          AC goData = Cgo.LstA[0].LstC[0];
          
          // The branch is chosen by the descriptor's t. A t that matches none of the five tags
          // creates nothing and leaves Link as it was.
          if(goData.t == "Text")
          {
              // In each rebuild, n becomes fCollider and k becomes fStatic: only the exact string
              // "false" gives false. The Text path restores the font size with Convert.ToInt32, so
              // a non-numeric l throws and is rewrapped below.
              Cgo.Link = CreateText3D(goData.text,AC.ToStr(goData.b),(Color32)goData.Content("color").Link,Convert.ToInt32(goData.l),(Vector3)goData.Content("position").Link,(Vector3)goData.Content("scale").Link,(goData.n=="false")?false:true,(goData.k=="false")?false:true);
          }
          else
          if(goData.t == "Image")
          {
              // An "Image" record refetches by the name kept in b, so it goes through rcc or the
              // "Gtk:" path again, and an image that can no longer be fetched rebuilds with
              // whatever bytes come back.
              Cgo.Link = CreatePlane(goData.text,AC.ToStr(goData.b),(Shader)goData.Content("shader").Link, Convert.ToSingle(goData.l.Split('x')[0]),Convert.ToSingle(goData.l.Split('x')[1]),(Vector3)goData.Content("position").Link,(goData.n=="false")?false:true,(goData.k=="false")?false:true);          
          }
          else
          if(goData.t == "ImageBA")
          {
              // An "ImageBA" record decodes the stored bytes again and reapplies the stored tint.
              Cgo.Link = CreatePlane(goData.text,goData.b,(Color32)goData.Content("color").Link,(Shader)goData.Content("shader").Link, Convert.ToSingle(goData.l.Split('x')[0]),Convert.ToSingle(goData.l.Split('x')[1]),(Vector3)goData.Content("position").Link,(goData.n=="false")?false:true,(goData.k=="false")?false:true);          
          }
          else
          if(goData.t == "Plane")
          {
              Cgo.Link = CreatePlane(goData.text,(Color32)goData.Content("color").Link,(Shader)goData.Content("shader").Link, Convert.ToSingle(goData.l.Split('x')[0]),Convert.ToSingle(goData.l.Split('x')[1]),(Vector3)goData.Content("position").Link,(goData.n=="false")?false:true,(goData.k=="false")?false:true);
          }
          else
          if(goData.t == "Panel")
          {
              // For panels, only the size, position and flags are stored; the colour and shader
              // come from CreatePanel itself.
              Cgo.Link = CreatePanel(goData.text, Convert.ToSingle(goData.l.Split('x')[0]),Convert.ToSingle(goData.l.Split('x')[1]),(Vector3)goData.Content("position").Link,(goData.n=="false")?false:true,(goData.k=="false")?false:true);
          }
        }
      }
     }catch(System.Exception e){throw new System.Exception("Error RestoreGO "+e.Message);}
    }
//=====================================================================================

    public static void CloseGObyKey(string mask_keyGO)
    {
      // Each record whose key passes the mask has its object destroyed but stays in CLstGO, so
      // RestoreGObyKey with the same mask can bring it back.
      foreach(AC acGO in CLstGO.LstC)
      {
        if(AC.CompareMask(acGO.k,mask_keyGO))
        {
          CloseGO(acGO);
        }
      }
    }

    /// <summary>
    /// Does nothing when Link is already null, so closing a record twice is harmless. Setting Link
    /// to null afterwards is what makes FindGO skip the record.
    /// </summary>
    public static void CloseGO(AC Cgo)
    {
      if(Cgo.Link!=null)
      {
        DestroyGameObject(Cgo.Link as GameObject);
        Cgo.Link = null;
      }
    }

    //The mesh, material and texture made for a plane are its own, and Unity does not free them with the object.
    private static void DestroyGameObject(GameObject go)
    {
      // Only objects with a MeshFilter own a mesh, material and texture made here. Text objects
      // have no MeshFilter, so they go straight to the final Destroy.
      MeshFilter meshFilterLocal = go.GetComponent<MeshFilter>();
      if(meshFilterLocal!=null)
      {
        MeshRenderer rendererGO = go.GetComponent<MeshRenderer>();
        // The mesh is destroyed through sharedMesh so that no extra copy is made just to free it.
        UnityEngine.Object.Destroy(meshFilterLocal.sharedMesh);
        UnityEngine.Object.Destroy(rendererGO.material.mainTexture);
        // The texture is freed before the material because it is read from that material; freeing
        // the material first would lose the reference.
        UnityEngine.Object.Destroy(rendererGO.material);
      }
      // Unity's Destroy takes effect at the end of the current frame, so the object can still be
      // seen until then, although Link has already been set to null by the caller.
      UnityEngine.Object.Destroy(go);
    }
}

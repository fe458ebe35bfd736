using UnityEngine;

/// <summary>
/// Abstract base for ghosts: wraps a scene GameObject with its Transform and Animator, identity
/// data and an IMovable mover that subclasses may set. Activate places and shows the object and
/// colors it by whether its level is within reach of the current weapon; Deactivate hides it.
/// Subclasses implement Update to act on the stored target position.
/// </summary>
public abstract class Ghost {
    readonly protected Vector3 noY = new Vector3(1, 0, 1);
    protected int _id;
    protected int _class;
    protected int _level;
    protected bool _catchable;
    protected Color _color;
    protected float _chance;
    protected bool _active;

    protected Vector3 _targetPos;
    protected GameObject _obj;
	protected Transform _tr;
	protected Animator _a;

	protected IMovable _move;

	protected static readonly Vector3 zeroVector=Vector3.zero;

    public Ghost(int level, float chance, int id, int clss, GameObject obj)
    {
        _id = id;
        _class = clss;
		_level=level;
        _chance = chance;
        _active = false;
        // Starts true so the SetObjectColor(false) call below sees a change and paints the
        // non-catchable color; starting false would skip painting.
        _catchable = true;
        _obj = obj;
		_tr=obj.transform;
		_a=_tr.GetComponent<Animator>();
		SetObjectColor (false);
    }
    public float Chance
    {
        get
        {
            return _chance;
        }
    }
    public int Level
    {
        get
        {
            return _level;
        }
    }
    public int Id
    {
        get
        {
            return _id;
        }
    }
    public int Clss
    {
        get
        {
            return _class;
        }
    }
    public bool isCatchable
    {
        get
        {
            return _catchable;
        }
    }
    public Color ObjectColor
    {
        get
        {
            return _color;
        }
    }
    public bool Active
    {
        get
        {
            return _active;
        }
    }
    public GameObject Obj
    {
        get
        {
            return _obj;
        }
    }

    public Transform Tr
    {
        get
        {
            return _tr;
        }
    }

    public Vector3 Pos
    {
        get
        {
            return TruePos(_tr);
        }
    }

	public void GetObjectToAnimate(GameObject g)
	{
		if (g == _obj) 
		{
			// Integer Random.Range(1,10) yields 1 to 9; every other ghost falls back to 0, the
			// state in which Mummy walks.
			SetAnimation(UnityEngine.Random.Range(1,10));
		}
		else
		{
			SetAnimation(0);
		}
	}

	public virtual void SetAnimation(int state)
	{
		_a.SetInteger("Action",state);
	}
	
	public abstract void Update ();
	
	public virtual void Activate(Vector3 newPos,Vector3 targetPos)
    {
		// Catchable when level is at most the current weapon index plus 1; e.g. weapon 0 catches
		// levels 0 and 1, while level 2 gets the non-catchable color.
		SetObjectColor(_level>PlayerPrefs.GetInt("CurrentWeapon",0)+1?false:true);
        _tr.position = newPos;
        _targetPos = targetPos;
        _obj.SetActive(true);
        _active = true;
    }

    public virtual void Deactivate()
    {

        _obj.SetActive(false);
        _active = false;
    }
    
	/// <summary>
	/// Average world position of obj and its descendants, each Transform weighted equally.
	/// </summary>
	protected virtual Vector3 TruePos(Transform obj)
    {
        Vector3 v = Vector3.zero;
        int k=0;
        foreach (Transform t in obj.GetComponentsInChildren<Transform>())
        {
            k++;
            v += t.position;
        }
        return v/k;
    }

    /// <summary>
    /// Repaints only when the catchable state changes, writing _color into every material of every
    /// Renderer under the object; Renderer.materials gives per-instance copies, so shared materials
    /// keep their color.
    /// </summary>
    protected virtual void SetObjectColor(bool type)
    {
        if (_catchable != type)
        {
            _catchable = type;
            _color = GetColor(type);
            foreach (Transform t in _obj.GetComponentsInChildren<Transform>())
            {
                if (t.GetComponent<Renderer>() != null)
                {
					var r = t.GetComponent<Renderer>();
					for(int i = 0;i<r.materials.Length;i++)
						t.GetComponent<Renderer>().materials[i].color = _color;
				}
            }
        }
    }
    /// <summary>
    /// Catchable ghosts get a bluish tint (0.5, 0.5, 1), others a reddish one (1, 0.5, 0.5).
    /// </summary>
    protected Color GetColor(bool type)
    {
        if (type)
            return new Color(0.5019608f, 0.5019608f, 1f, 1f);
        else
            return new Color(1f, 0.5019608f, 0.5019608f, 1f);
    }
	/// <summary>
	/// Component-wise product, e.g. (2,3,4) × (1,0,1) = (2,0,4).
	/// </summary>
	protected Vector3 V3Mult(Vector3 v1,Vector3 v2)
	{
		return new Vector3 (v1.x*v2.x,v1.y*v2.y,v1.z*v2.z);
	}
}

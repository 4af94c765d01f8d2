using UnityEngine;
using System;

/// <summary>
/// Base of every screen. Show makes the screen current by its TAG; Hide gives the tag back to the
/// screen that was current before, unless another screen has taken it meanwhile.
/// </summary>
public abstract class MenuAbs : MonoBehaviour {
	public Action<MenuAbs> showEndDelegate;
	public Action<MenuAbs> hideEndDelegate;
	private int lastMenuTag;

	public virtual int TAG{
		get{return -1;}
	}

	public virtual void Show(){
		gameObject.SetActive(true);
		lastMenuTag = Menu.INSTANCE.currentMenuTag;
		Menu.INSTANCE.currentMenuTag = TAG;
	}

	public virtual void Hide(){
		gameObject.SetActive(false);
		if(Menu.INSTANCE.currentMenuTag == TAG){
			Menu.INSTANCE.currentMenuTag = lastMenuTag;
		}
	}

	public virtual void BackClick(){
		Hide();
	}
}

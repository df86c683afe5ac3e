/*
 * A two-state switch that shows either the on or the off object; the state itself lives behind the
 * callbacks given to Init, which must run before RefreshView or a click.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;

namespace LionStudios.GDPR
{
	[Serializable]
	public class Toggle : MonoBehaviour, IPointerClickHandler
	{
		[SerializeField]
		public GameObject on;

		[SerializeField]
		public GameObject off;

		private bool _Initialized;

		private event Func<bool> _GetState;

		private event Action<bool> _SetState;

		public void Init(Func<bool> GetState, Action<bool> SetState)
		{
			_GetState = GetState;
			_SetState = SetState;
			_Initialized = true;
			RefreshView();
		}

		public void RefreshView()
		{
			UpdateView(_GetState());
		}

		private void OnEnable()
		{
			// Before Init there is no getter to read, so the view is left as is.
			if (_Initialized)
				RefreshView();
		}

		private void UpdateView(bool state)
		{
			on.SetActive(state);
			off.SetActive(!state);
		}

		void IPointerClickHandler.OnPointerClick(PointerEventData eventData)
		{
			// Flips the state through the callbacks, then reads it back so the view shows what the
			// setter stored.
			_SetState(!_GetState());
			RefreshView();
		}
	}
}

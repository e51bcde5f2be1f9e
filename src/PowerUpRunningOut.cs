/*
 * Shows a draining bar for the active power-up. DisplayBar fills and colours every section and
 * enables the component; Update then counts the timer down each frame and hides sections from the
 * end. ClearBar hides everything, stops the power-up music and disables the component, either at
 * zero or whenever UserDetails.PlayerMoved is false.
 */
using UnityEngine;

public class PowerUpRunningOut : MonoBehaviour {

  [SerializeField] tk2dBaseSprite _icon;
  [SerializeField] GameObject _bar;
  [SerializeField] tk2dBaseSprite[] _sections;

  float _time;
  float _duration;
  int _previousSection;

  public void ClearBar()
  {
    MusicManager.Instance.StopPowerUp();
    _bar.SetActive(false);
    _icon.gameObject.SetActive(false);
    enabled = false;
  }

  public void DisplayBar(Powerup.ePowerupType powerup)
  {
    if(powerup == Powerup.ePowerupType.None)
    {
      return;
    }

    _time = _duration = Powerup.GetPowerupDuration(powerup);
    _previousSection = _sections.Length;

    Powerup.SetPowerupSprite(_icon, powerup);
    _bar.SetActive(true);
    _icon.gameObject.SetActive(true);

    var color = Powerup.GetPowerupColor(powerup);
    for(int i = 0; i < _sections.Length; ++i)
    {
      _sections[i].gameObject.SetActive(true);
      _sections[i].color = color;
    }
    enabled = true;
  }

  void Update () {
    if (!UserDetails.PlayerMoved) {
      ClearBar ();
      return;
    }

    _time -= Time.deltaTime;

    if(_time > 0f)
    {
      // Lit sections track the share of time left: 3s of 6s with 8 sections gives 4, so the loop
      // hides indexes 7 down to 4.
      var nextSection = Mathf.RoundToInt(_time / _duration * _sections.Length);
      for(var i = _previousSection; i-- > nextSection; )
      {
        _sections[i].gameObject.SetActive(false);
      }
      _previousSection = nextSection;
    }
    else
    {
      ClearBar();
    }
  }
}

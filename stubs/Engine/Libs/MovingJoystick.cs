// Stand-in for EasyTouch's MovingJoystick (the joystick event data): a bare type for its wrap.
public class MovingJoystick { }

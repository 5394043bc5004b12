/* Stand-in for the Wii Remote driver plugin "UniWii": no device, but the state of up to 4 remotes, which
   the host sets through the device_* calls (connect, press and release buttons, point the IR camera, tilt)
   and the game reads through the wiimote_* entry points. The bool results are ints, as the C# side
   marshals them as 4-byte values. */
#include <stdio.h>
#include <string.h>

#define REMOTES 4
#define NO_POINT -100.0f

static const char *buttonNames[] = { "A", "B", "1", "2", "Up", "Down", "Left", "Right", "Plus", "Minus", "C", "Z" };
enum { BUTTON_COUNT = sizeof(buttonNames) / sizeof(buttonNames[0]) };

typedef struct {
	int connected;
	int buttons[BUTTON_COUNT];
	float irX, irY, roll;
} Remote;

static Remote remotes[REMOTES];

static Remote *Get(int which)
{
	return which >= 0 && which < REMOTES && remotes[which].connected ? &remotes[which] : NULL;
}

static int Button(int which, int button)
{
	Remote *r = Get(which);
	return r != NULL && r->buttons[button];
}

/* The device side, for the host. */

int device_connect(int which)
{
	if (which < 0 || which >= REMOTES)
		return 0;
	memset(&remotes[which], 0, sizeof(Remote));
	remotes[which].connected = 1;
	remotes[which].irX = remotes[which].irY = NO_POINT;
	return 1;
}

int device_disconnect(int which)
{
	if (which < 0 || which >= REMOTES)
		return 0;
	memset(&remotes[which], 0, sizeof(Remote));
	return 1;
}

/* Presses (down 1) or releases (down 0) a button by its name; 0 when the remote or the name is unknown. */
int device_button(int which, const char *name, int down)
{
	Remote *r = Get(which);
	for (int i = 0; r != NULL && i < BUTTON_COUNT; i++) {
		if (strcmp(buttonNames[i], name) == 0) {
			r->buttons[i] = down;
			return 1;
		}
	}
	return 0;
}

/* Where the IR camera sees the screen's light bar, -1 to 1 on each axis; -2 or below: no point seen. */
int device_point(int which, float x, float y)
{
	Remote *r = Get(which);
	if (r == NULL)
		return 0;
	r->irX = x;
	r->irY = y;
	return 1;
}

int device_tilt(int which, float degrees)
{
	Remote *r = Get(which);
	if (r == NULL)
		return 0;
	r->roll = degrees;
	return 1;
}

/* The driver's entry points. */

void wiimote_start(void)
{
	printf("Wii Remote: driver started\n");
	fflush(stdout);
}

void wiimote_stop(void)
{
	printf("Wii Remote: driver stopped\n");
	fflush(stdout);
}

int wiimote_count(void)
{
	int count = 0;
	for (int i = 0; i < REMOTES; i++)
		count += remotes[i].connected;
	return count;
}

int wiimote_available(int which) { return Get(which) != NULL; }
float wiimote_getIrX(int which) { return Get(which) ? remotes[which].irX : NO_POINT; }
float wiimote_getIrY(int which) { return Get(which) ? remotes[which].irY : NO_POINT; }
float wiimote_getRoll(int which) { return Get(which) ? remotes[which].roll : 0; }

int wiimote_getButtonA(int which) { return Button(which, 0); }
int wiimote_getButtonB(int which) { return Button(which, 1); }
int wiimote_getButton1(int which) { return Button(which, 2); }
int wiimote_getButton2(int which) { return Button(which, 3); }
int wiimote_getButtonUp(int which) { return Button(which, 4); }
int wiimote_getButtonDown(int which) { return Button(which, 5); }
int wiimote_getButtonLeft(int which) { return Button(which, 6); }
int wiimote_getButtonRight(int which) { return Button(which, 7); }
int wiimote_getButtonPlus(int which) { return Button(which, 8); }
int wiimote_getButtonMinus(int which) { return Button(which, 9); }
int wiimote_getButtonNunchuckC(int which) { return Button(which, 10); }
int wiimote_getButtonNunchuckZ(int which) { return Button(which, 11); }

void wiimote_rumble(int which, float duration)
{
	if (Get(which) == NULL)
		return;
	printf("Wii Remote %d: rumbles for %.2f s\n", which, duration);
	fflush(stdout);
}

/* Stand-in for Windows' ole32 and a DirectShow camera. */
static int values[8];

static int QueryInterface(void *self, void *iid, void **result)
{
	*result = self;
	return 0;
}

static int Nothing(void)
{
	return 0;
}

static int GetRange(void *self, int property, int *min, int *max, int *steppingDelta, int *defaultValue, int *flags)
{
	*min = -100;
	*max = 100;
	*steppingDelta = 1;
	*defaultValue = 0;
	*flags = 2;
	return 0;
}

static int Set(void *self, int property, int value, int flags)
{
	values[property] = value;
	return 0;
}

static int Get(void *self, int property, int *value, int *flags)
{
	*value = values[property];
	*flags = 2;
	return 0;
}

static int BindToObject(void *self, void *bindContext, void *left, void *iid, void **result)
{
	*result = self;
	return 0;
}

static void *table[] = { QueryInterface, Nothing, Nothing, GetRange, Set, Get, 0, 0, BindToObject };
static void *object = table;

int CreateBindCtx(int reserved, void **bindContext)
{
	*bindContext = &object;
	return 0;
}

int MkParseDisplayName(void *bindContext, const unsigned short *displayName, int *charsEaten, void **moniker)
{
	if (*displayName != '@')
		return 0x800401E4;
	*moniker = &object;
	return 0;
}

int CameraValue(int property)
{
	return values[property];
}

/*
 * Stand-in for the part of the COM runtime that Mono lacks on Linux: activation. The COM server
 * is a Windows program and is not rebuilt here; the stand-in server in this folder registers a
 * class factory for each coclass with CoRegisterClassObject, and CoCreateInstance, which Mono
 * calls for new on a coclass, asks that factory for the object. WrapComIdentity gives the
 * stand-in's connection points the COM identity that a real server's have.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint8_t bytes[16]; } GUID;

typedef struct IUnknown IUnknown;
typedef struct {
	HRESULT (*QueryInterface)(IUnknown *self, const GUID *riid, void **ppv);
	uint32_t (*AddRef)(IUnknown *self);
	uint32_t (*Release)(IUnknown *self);
} IUnknownVtbl;
struct IUnknown { const IUnknownVtbl *vtbl; };

typedef struct IClassFactory IClassFactory;
typedef struct {
	IUnknownVtbl unknown;
	HRESULT (*CreateInstance)(IClassFactory *self, IUnknown *outer, const GUID *riid, void **ppv);
	HRESULT (*LockServer)(IClassFactory *self, int lock);
} IClassFactoryVtbl;
struct IClassFactory { const IClassFactoryVtbl *vtbl; };

#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)

static const GUID IID_IClassFactory = {{1, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46}};

#define MAX_CLASSES 16
static struct { GUID clsid; IUnknown *factory; } classes[MAX_CLASSES];
static int class_count;

static int find_class(const GUID *clsid)
{
	for (int i = 0; i < class_count; i++)
		if (memcmp(&classes[i].clsid, clsid, sizeof(GUID)) == 0)
			return i;
	return -1;
}

/* A CLSID registered again gets the new factory. */
HRESULT CoRegisterClassObject(const GUID *rclsid, IUnknown *factory, uint32_t context, uint32_t flags, uint32_t *cookie)
{
	int i = find_class(rclsid);
	if (i < 0) {
		if (class_count == MAX_CLASSES)
			return E_OUTOFMEMORY;
		i = class_count++;
		classes[i].clsid = *rclsid;
	} else {
		classes[i].factory->vtbl->Release(classes[i].factory);
	}
	factory->vtbl->AddRef(factory);
	classes[i].factory = factory;
	*cookie = (uint32_t)i + 1;
	return 0;
}

HRESULT CoCreateInstance(const GUID *rclsid, IUnknown *outer, uint32_t context, const GUID *riid, void **ppv)
{
	IClassFactory *factory;
	HRESULT hr;
	int i = find_class(rclsid);
	*ppv = NULL;
	if (i < 0)
		return REGDB_E_CLASSNOTREG;
	hr = classes[i].factory->vtbl->QueryInterface(classes[i].factory, &IID_IClassFactory, (void **)&factory);
	if (hr < 0)
		return hr;
	hr = factory->vtbl->CreateInstance(factory, outer, riid, ppv);
	factory->vtbl->unknown.Release((IUnknown *)factory);
	return hr;
}

/*
 * A COM identity of its own for an object of the stand-in server, which Mono would otherwise hand
 * back to managed callers as the managed object itself: QueryInterface answers IUnknown with the
 * wrapper and forwards every other IID to the wrapped object; the last Release releases it.
 */
typedef struct {
	const IUnknownVtbl *vtbl;
	uint32_t refs;
	IUnknown *inner;
} Identity;

static const GUID IID_IUnknown = {{0, 0, 0, 0, 0, 0, 0, 0, 0xC0, 0, 0, 0, 0, 0, 0, 0x46}};

static uint32_t identity_add_ref(IUnknown *self)
{
	return __sync_add_and_fetch(&((Identity *)self)->refs, 1);
}

static uint32_t identity_release(IUnknown *self)
{
	Identity *identity = (Identity *)self;
	uint32_t refs = __sync_sub_and_fetch(&identity->refs, 1);
	if (refs == 0) {
		identity->inner->vtbl->Release(identity->inner);
		free(identity);
	}
	return refs;
}

static HRESULT identity_query_interface(IUnknown *self, const GUID *riid, void **ppv)
{
	if (memcmp(riid, &IID_IUnknown, sizeof(GUID)) == 0) {
		identity_add_ref(self);
		*ppv = self;
		return 0;
	}
	return ((Identity *)self)->inner->vtbl->QueryInterface(((Identity *)self)->inner, riid, ppv);
}

static const IUnknownVtbl identity_vtbl = {identity_query_interface, identity_add_ref, identity_release};

/* Takes over the caller's reference to inner; the wrapper starts with one reference. */
IUnknown *WrapComIdentity(IUnknown *inner)
{
	Identity *identity = malloc(sizeof(Identity));
	if (identity == NULL)
		return NULL;
	identity->vtbl = &identity_vtbl;
	identity->refs = 1;
	identity->inner = inner;
	return (IUnknown *)identity;
}

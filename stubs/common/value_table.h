/*
 * value_table.h: the table of values that the plain native stand-ins (stubs/Garvaren.A3200/native,
 * stubs/Garvaren.Ensemble/native) keep of what was set through them, so that it reads back: a
 * key and the bytes last set under it. The including file defines `lock`, the mutex guarding it.
 */
typedef struct Entry {
	struct Entry *next;
	char *key;
	size_t size;
	unsigned char data[];
} Entry;

static Entry *entries;

static Entry *find(const char *key)
{
	for (Entry *e = entries; e != NULL; e = e->next)
		if (strcmp(e->key, key) == 0)
			return e;
	return NULL;
}

static void put(const char *key, const void *data, size_t size)
{
	pthread_mutex_lock(&lock);
	Entry **link = &entries;
	while (*link != NULL && strcmp((*link)->key, key) != 0)
		link = &(*link)->next;
	Entry *old = *link;
	Entry *e = malloc(sizeof(Entry) + size);
	e->next = old != NULL ? old->next : NULL;
	e->key = old != NULL ? old->key : strdup(key);
	e->size = size;
	memcpy(e->data, data, size);
	*link = e;
	free(old);
	pthread_mutex_unlock(&lock);
}

/* Copies what was set under key into data (at most size bytes); 0 when nothing was set. */
static int get(const char *key, void *data, size_t size)
{
	pthread_mutex_lock(&lock);
	Entry *e = find(key);
	if (e != NULL)
		memcpy(data, e->data, e->size < size ? e->size : size);
	pthread_mutex_unlock(&lock);
	return e != NULL;
}

/* Removes every value whose key starts with prefix. */
static void forget(const char *prefix)
{
	pthread_mutex_lock(&lock);
	for (Entry **link = &entries; *link != NULL;) {
		Entry *e = *link;
		if (strncmp(e->key, prefix, strlen(prefix)) == 0) {
			*link = e->next;
			free(e->key);
			free(e);
		} else {
			link = &e->next;
		}
	}
	pthread_mutex_unlock(&lock);
}

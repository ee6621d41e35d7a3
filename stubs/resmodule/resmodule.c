/*
 * Stands in for the Windows library entries that load a bitmap from a resource module - LoadLibrary and
 * GetModuleHandle (kernel32.dll), LoadBitmap (user32.dll) - and for the analysis host's bitmap resource module
 * itself, on this platform where Mono has neither. Built as libresmodule.so; DOptionSetOrganizer.dll.config maps
 * the two Windows libraries to it.
 * A module is given by its resource script: a text file whose lines
 *     <id> BITMAP "<file>"
 * name the bitmap file of each resource id (a number or a name; files relative to the script's folder; lines
 * starting with // or # are comments). LoadBitmap loads the file through libgdiplus, whose bitmap handles are
 * what Mono's Image.FromHbitmap takes.
 */
#include <ctype.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct {
    char *id;
    char *file;
} Resource;

typedef struct Module {
    char *path;
    char *folder;
    Resource *resources;
    int count;
    struct Module *next;
} Module;

static Module *modules = NULL;

/* The path with '\' turned into '/'; the caller frees it. */
static char *native_path(const char *path)
{
    char *copy = strdup(path);
    for (char *c = copy; c != NULL && *c != '\0'; c++) {
        if (*c == '\\') {
            *c = '/';
        }
    }
    return copy;
}

static const char *file_name(const char *path)
{
    const char *slash = strrchr(path, '/');
    return slash == NULL ? path : slash + 1;
}

/* A loaded module named by its full path, or (as on Windows) by its file name alone. */
static Module *find_module(const char *path)
{
    for (Module *m = modules; m != NULL; m = m->next) {
        if (strcasecmp(m->path, path) == 0 || (strchr(path, '/') == NULL && strcasecmp(file_name(m->path), path) == 0)) {
            return m;
        }
    }
    return NULL;
}

/* Reads one "<id> BITMAP "<file>"" line; returns 0 for any other line. */
static int parse_line(char *line, Resource *resource)
{
    char *id, *type, *file, *end;

    while (isspace((unsigned char)*line)) {
        line++;
    }
    if (*line == '\0' || *line == '#' || (line[0] == '/' && line[1] == '/')) {
        return 0;
    }
    id = strtok(line, " \t");
    type = strtok(NULL, " \t");
    file = strtok(NULL, "\r\n");
    if (id == NULL || type == NULL || file == NULL || strcasecmp(type, "BITMAP") != 0) {
        return 0;
    }
    while (isspace((unsigned char)*file)) {
        file++;
    }
    if (*file == '"') {
        file++;
        end = strchr(file, '"');
    } else {
        for (end = file; *end != '\0' && !isspace((unsigned char)*end); end++) {
        }
    }
    if (end != NULL) {
        *end = '\0';
    }
    if (*file == '\0') {
        return 0;
    }
    resource->id = strdup(id);
    resource->file = native_path(file);
    return 1;
}

void *GetModuleHandle(const char *moduleName)
{
    Module *found;
    char *path;

    if (moduleName == NULL) {
        return NULL;
    }
    path = native_path(moduleName);
    found = find_module(path);
    free(path);
    return found;
}

/* Loads the resource script once; NULL when it can't be read or names no bitmap. */
void *LoadLibrary(const char *fileName)
{
    char *path, line[4096];
    Module *module;
    FILE *script;
    Resource resource;

    if (fileName == NULL) {
        return NULL;
    }
    path = native_path(fileName);
    module = find_module(path);
    if (module != NULL) {
        free(path);
        return module;
    }
    script = fopen(path, "r");
    if (script == NULL) {
        free(path);
        return NULL;
    }
    module = calloc(1, sizeof(Module));
    module->path = path;
    module->folder = strdup(path);
    if (strrchr(module->folder, '/') != NULL) {
        strrchr(module->folder, '/')[1] = '\0';
    } else {
        module->folder[0] = '\0';
    }
    while (fgets(line, sizeof(line), script) != NULL) {
        if (parse_line(line, &resource)) {
            module->resources = realloc(module->resources, (module->count + 1) * sizeof(Resource));
            module->resources[module->count++] = resource;
        }
    }
    fclose(script);
    if (module->count == 0) {
        free(module->folder);
        free(module->path);
        free(module);
        return NULL;
    }
    module->next = modules;
    modules = module;
    return module;
}

typedef int (*CreateBitmapFromFile)(const uint16_t *fileName, void **bitmap);

/* The file's bitmap as a libgdiplus image, or NULL. */
static void *load_bitmap_file(const char *path)
{
    static CreateBitmapFromFile create = NULL;
    uint16_t wide[4096];
    size_t i = 0;
    void *bitmap = NULL;

    if (create == NULL) {
        void *gdiplus = dlopen("libgdiplus.so.0", RTLD_NOW | RTLD_GLOBAL);
        if (gdiplus == NULL) {
            return NULL;
        }
        create = (CreateBitmapFromFile)dlsym(gdiplus, "GdipCreateBitmapFromFile");
        if (create == NULL) {
            return NULL;
        }
    }
    /* UTF-8 to UTF-16 for the paths used here (no characters beyond the basic plane). */
    for (const unsigned char *c = (const unsigned char *)path; *c != '\0' && i < 4095; i++) {
        if (*c < 0x80) {
            wide[i] = *c++;
        } else if ((*c & 0xE0) == 0xC0 && c[1] != '\0') {
            wide[i] = (uint16_t)(((c[0] & 0x1F) << 6) | (c[1] & 0x3F));
            c += 2;
        } else if (c[1] != '\0' && c[2] != '\0') {
            wide[i] = (uint16_t)(((c[0] & 0x0F) << 12) | ((c[1] & 0x3F) << 6) | (c[2] & 0x3F));
            c += 3;
        } else {
            return NULL;
        }
    }
    wide[i] = 0;
    if (create(wide, &bitmap) != 0) {
        return NULL;
    }
    return bitmap;
}

/* The bitmap of a resource id: an ordinal below 0x10000 in place of the pointer, or a name ("#12" is ordinal 12). */
void *LoadBitmap(void *hInstance, const char *bitmapName)
{
    Module *module = hInstance;
    char ordinal[16];
    const char *name = bitmapName;
    char *path;
    void *bitmap;

    if (module == NULL || bitmapName == NULL) {
        return NULL;
    }
    if (((uintptr_t)bitmapName >> 16) == 0) {
        snprintf(ordinal, sizeof(ordinal), "%u", (unsigned)(uintptr_t)bitmapName);
        name = ordinal;
    } else if (name[0] == '#') {
        name++;
    }
    for (int i = 0; i < module->count; i++) {
        if (strcasecmp(module->resources[i].id, name) == 0) {
            const char *file = module->resources[i].file;
            if (file[0] == '/') {
                return load_bitmap_file(file);
            }
            path = malloc(strlen(module->folder) + strlen(file) + 1);
            strcpy(path, module->folder);
            strcat(path, file);
            bitmap = load_bitmap_file(path);
            free(path);
            return bitmap;
        }
    }
    return NULL;
}

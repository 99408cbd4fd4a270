/* Launcher of the talvozo stand-in: a program file named "talvozo", as the desktop client's own is, so
 * that its process is found by that name (ProjectWin.talvozoIsRunning). It hosts Mono and runs
 * talvozo.exe from its own folder with the same arguments. */
#include <libgen.h>
#include <limits.h>
#include <stdio.h>
#include <unistd.h>
#include <mono/jit/jit.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/mono-config.h>

int main(int argc, char **argv)
{
    char self[PATH_MAX], exe[PATH_MAX + 16];
    ssize_t n = readlink("/proc/self/exe", self, sizeof self - 1);
    if (n < 0)
        return 1;
    self[n] = '\0';
    snprintf(exe, sizeof exe, "%s/talvozo.exe", dirname(self));
    mono_config_parse(NULL);
    MonoDomain *domain = mono_jit_init(exe);
    MonoAssembly *assembly = mono_domain_assembly_open(domain, exe);
    if (assembly == NULL)
        return 1;
    argv[0] = exe;
    int status = mono_jit_exec(domain, assembly, argc, argv);
    mono_jit_cleanup(domain);
    return status;
}
